using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scene, PlayerPrefs and the settings are static, as in the engine, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Pomoc
{
    /// <summary>
    /// The first start, with nothing stored.
    /// </summary>
    public static Scena Nova()
    {
        PlayerPrefs.DeleteAll();
        return new Scena(1080, 1920);
    }

    /// <summary>
    /// Press and release at the two named buttons; gives what was printed meanwhile.
    /// </summary>
    public static string Klik(Scena scena, string pritisnuto, string pusteno)
    {
        TextWriter konzola = Console.Out;
        StringWriter izlaz = new StringWriter();
        Console.SetOut(izlaz);
        try
        {
            scena.Izvrsi("down " + scena.tacke[pritisnuto]);
            scena.Izvrsi("up " + scena.tacke[pusteno]);
        }
        finally
        {
            Console.SetOut(konzola);
        }
        return izlaz.ToString();
    }
}
