// Stand-in for the Unity engine: only the members that src/, the example and the tests call, each
// doing the plain engine work. Nothing is drawn; PlayerLoop is the host's side of the engine.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine.UI { }

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Only a component can be passed: the cast throws for a GameObject, which Unity would
        /// destroy with its components.
        /// </summary>
        public static void DestroyImmediate(Object obj)
        {
            Component komponenta = (Component)obj;
            komponenta.gameObject.komponente.Remove(komponenta);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        internal bool pokrenut;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }

        internal void Pozovi(string metod)
        {
            MethodInfo m = GetType().GetMethod(metod, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null)
            {
                m.Invoke(this, null);
            }
        }
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
    }

    public class GameObject : Object
    {
        internal static List<GameObject> svi = new List<GameObject>();
        internal List<Component> komponente = new List<Component>();
        bool aktivan = true;
        public Transform transform;

        public GameObject(string ime)
        {
            name = ime;
            transform = AddComponent<Transform>();
            svi.Add(this);
        }

        public bool activeSelf
        {
            get { return aktivan; }
        }

        public void SetActive(bool vrednost)
        {
            // Only the flag changes; Unity would also run OnEnable or OnDisable on the object's
            // scripts.
            aktivan = vrednost;
        }

        /// <summary>
        /// Adds the component and calls its Awake, as the engine does.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T komponenta = new T();
            komponenta.gameObject = this;
            komponenta.name = name;
            komponente.Add(komponenta);
            // Awake runs at once even on an inactive object, where Unity waits until the object is
            // activated.
            komponenta.Pozovi("Awake");
            return komponenta;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component k in komponente)
            {
                if (k is T)
                {
                    return k as T;
                }
            }
            return null;
        }

        public T[] GetComponents<T>() where T : class
        {
            List<T> nadjene = new List<T>();
            foreach (Component k in komponente)
            {
                if (k is T)
                {
                    nadjene.Add(k as T);
                }
            }
            return nadjene.ToArray();
        }

        public Component GetComponent(string tip)
        {
            foreach (Component k in komponente)
            {
                if (k.GetType().Name == tip)
                {
                    return k;
                }
            }
            return null;
        }

        /// <summary>
        /// Calls the named method on every component that has it, with the value when it takes one.
        /// </summary>
        public void SendMessage(string metod, object vrednost = null)
        {
            bool primljeno = false;
            foreach (Component k in komponente.ToArray())
            {
                MethodInfo m = k.GetType().GetMethod(metod, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (m != null)
                {
                    m.Invoke(k, m.GetParameters().Length == 0 ? null : new object[] { vrednost });
                    primljeno = true;
                }
            }
            if (!primljeno)
            {
                // A plain log line; Unity's default options report a missing receiver as an error.
                Debug.Log("SendMessage " + metod + " has no receiver!");
            }
        }
    }

    /// <summary>
    /// The host's side: a new scene and the frames.
    /// </summary>
    public static class PlayerLoop
    {
        public static void NewScene()
        {
            GameObject.svi.Clear();
        }

        /// <summary>
        /// Start once for each component not yet started, then Update on the components of active
        /// objects, with the input the host set for this frame.
        /// </summary>
        public static void RunFrame()
        {
            // There is no enabled flag, so every component of an active object is updated;
            // components added mid-frame wait for the next frame, since each list is copied first.
            foreach (string metod in new string[] { "Start", "Update" })
            {
                foreach (GameObject objekat in GameObject.svi.ToArray())
                {
                    foreach (Component k in objekat.komponente.ToArray())
                    {
                        if (!objekat.activeSelf)
                        {
                            break;
                        }
                        if (metod == "Update" || !k.pokrenut)
                        {
                            k.pokrenut = true;
                            k.Pozovi(metod);
                        }
                    }
                }
            }
            Input.KrajFrejma();
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    public static class Screen
    {
        public static int width;
        public static int height;
    }

    /// <summary>
    /// Orthographic projection: the view is 2 * orthographicSize high, centred on the camera.
    /// </summary>
    public class Camera : Component
    {
        public bool orthographic;
        public float orthographicSize = 5f;

        public static Camera main
        {
            // The first active object with any Camera; Unity returns the first enabled camera
            // tagged MainCamera.
            get
            {
                foreach (GameObject objekat in GameObject.svi)
                {
                    if (objekat.activeSelf && objekat.GetComponent<Camera>() != null)
                    {
                        return objekat.GetComponent<Camera>();
                    }
                }
                return null;
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 tacka)
        {
            // Always orthographic, whatever orthographic says, and rotation is ignored: pixel
            // (864, 192, 10) at 1080 by 1920, camera at (0, 0, -10), gives (1.69, -4, 0).
            float visina = orthographicSize * 2f;
            float sirina = visina * Screen.width / Screen.height;
            Vector3 p = transform.localPosition;
            return new Vector3(p.x + (tacka.x / Screen.width - 0.5f) * sirina, p.y + (tacka.y / Screen.height - 0.5f) * visina, p.z + tacka.z);
        }

        /// <summary>
        /// The ray starts in the camera's plane and goes along its forward axis, +z.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 tacka)
        {
            return new Ray(ScreenToWorldPoint(new Vector3(tacka.x, tacka.y, 0f)));
        }
    }

    public struct Ray
    {
        public Vector3 origin;

        public Ray(Vector3 origin)
        {
            this.origin = origin;
        }
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    public class BoxCollider : Component
    {
        public Vector3 size = new Vector3(1f, 1f, 1f);
    }

    public static class Physics
    {
        /// <summary>
        /// Finds the nearest active box, centred on its transform, that holds the forward ray.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = new RaycastHit();
            float najblize = float.MaxValue;
            foreach (GameObject objekat in GameObject.svi)
            {
                BoxCollider kutija = objekat.GetComponent<BoxCollider>();
                if (kutija == null || !objekat.activeSelf)
                {
                    continue;
                }
                // Boxes are axis-aligned on localPosition with unscaled size, and the ray always
                // runs along +z; Unity would apply the collider's center and the transform's scale
                // and rotation.
                Vector3 c = objekat.transform.localPosition;
                float daljina = c.z - kutija.size.z / 2f - ray.origin.z;
                if (System.Math.Abs(ray.origin.x - c.x) <= kutija.size.x / 2f && System.Math.Abs(ray.origin.y - c.y) <= kutija.size.y / 2f && daljina >= 0f && daljina < najblize)
                {
                    najblize = daljina;
                    hit.transform = objekat.transform;
                }
            }
            return hit.transform != null;
        }
    }

    public enum KeyCode { J, Space }

    /// <summary>
    /// The host sets a key or the left button for one frame; the queries answer for that frame.
    /// </summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        static HashSet<KeyCode> pritisnuti = new HashSet<KeyCode>();
        static HashSet<KeyCode> pusteni = new HashSet<KeyCode>();
        static bool pritisnuto;
        static bool pusteno;

        public static bool GetKeyDown(KeyCode taster)
        {
            return pritisnuti.Contains(taster);
        }

        public static bool GetKeyUp(KeyCode taster)
        {
            return pusteni.Contains(taster);
        }

        public static bool GetMouseButtonDown(int dugme)
        {
            return dugme == 0 && pritisnuto;
        }

        public static bool GetMouseButtonUp(int dugme)
        {
            return dugme == 0 && pusteno;
        }

        public static void SetKey(KeyCode taster, bool dole)
        {
            (dole ? pritisnuti : pusteni).Add(taster);
        }

        public static void SetMouseButton(Vector3 tacka, bool dole)
        {
            mousePosition = tacka;
            pritisnuto = dole;
            pusteno = !dole;
        }

        internal static void KrajFrejma()
        {
            pritisnuti.Clear();
            pusteni.Clear();
            pritisnuto = false;
            pusteno = false;
        }
    }

    /// <summary>
    /// Kept in PlayerPrefs.txt in the working folder, one key=value a line, read at first use and
    /// written at each Set.
    /// </summary>
    public static class PlayerPrefs
    {
        /// <summary>
        /// Unity keeps preferences in a platform-specific store, not in this file.
        /// </summary>
        const string fajl = "PlayerPrefs.txt";
        static Dictionary<string, string> vrednosti;

        static Dictionary<string, string> Vrednosti()
        {
            if (vrednosti == null)
            {
                vrednosti = new Dictionary<string, string>();
                if (File.Exists(fajl))
                {
                    foreach (string red in File.ReadAllLines(fajl))
                    {
                        int i = red.IndexOf('=');
                        if (i > 0)
                        {
                            vrednosti[red.Substring(0, i)] = red.Substring(i + 1);
                        }
                    }
                }
            }
            return vrednosti;
        }

        static void Upisi(string kljuc, string vrednost)
        {
            Vrednosti()[kljuc] = vrednost;
            List<string> redovi = new List<string>();
            foreach (KeyValuePair<string, string> par in vrednosti)
            {
                redovi.Add(par.Key + "=" + par.Value);
            }
            File.WriteAllLines(fajl, redovi);
        }

        public static bool HasKey(string kljuc)
        {
            return Vrednosti().ContainsKey(kljuc);
        }

        public static int GetInt(string kljuc, int podrazumevano = 0)
        {
            string vrednost;
            int broj;
            if (Vrednosti().TryGetValue(kljuc, out vrednost) && int.TryParse(vrednost, out broj))
            {
                return broj;
            }
            return podrazumevano;
        }

        public static void SetInt(string kljuc, int vrednost)
        {
            Upisi(kljuc, vrednost.ToString(CultureInfo.InvariantCulture));
        }

        public static string GetString(string kljuc)
        {
            string vrednost;
            return Vrednosti().TryGetValue(kljuc, out vrednost) ? vrednost : "";
        }

        public static void SetString(string kljuc, string vrednost)
        {
            Upisi(kljuc, vrednost);
        }

        public static void DeleteAll()
        {
            vrednosti = new Dictionary<string, string>();
            File.Delete(fajl);
        }
    }

    public class TextMesh : Component
    {
        public string text;
        public Font font;
        public float lineSpacing;
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class Font : Object { }

    public class Material : Object { }

    public class TextAsset : Object
    {
        public string text;

        public override string ToString()
        {
            return text;
        }
    }

    public static class Resources
    {
        /// <summary>
        /// A TextAsset from Resources/PATH.xml beside the assemblies, else null.
        /// </summary>
        public static Object Load(string putanja)
        {
            string fajl = Path.Combine(System.AppContext.BaseDirectory, "Resources", putanja + ".xml");
            if (!File.Exists(fajl))
            {
                return null;
            }
            TextAsset asset = new TextAsset();
            asset.text = File.ReadAllText(fajl);
            return asset;
        }
    }

    public class AudioSource : Component
    {
        public void Play()
        {
            // Prints the object's name instead of playing, which is how the tests see a sound.
            System.Console.WriteLine("zvuk: " + name);
        }
    }

    public static class Application
    {
        public static int targetFrameRate;
        public static int loadedLevel;

        public static void OpenURL(string url)
        {
            System.Console.WriteLine("URL: " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object poruka)
        {
            System.Console.WriteLine(poruka);
        }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        /// <summary>
        /// The upper bound is excluded.
        /// </summary>
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }

    public class WaitForEndOfFrame { }

    public class HideInInspector : System.Attribute { }
}
