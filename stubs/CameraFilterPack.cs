// Stand-in for the camera image-effect asset, a renderer: the filters that kontrolaEfekata adds,
// each with only the public fields it sets. No drawing.
using UnityEngine;

public class CameraFilterPack_Oculus_ThermaVision : MonoBehaviour
{
    public float Therma_Variation;
}

public class CameraFilterPack_Oculus_NightVision5 : MonoBehaviour
{
    public float FadeFX, _Size, _Smooth, _Dist;
}

public class CameraFilterPack_Oculus_NightVision3 : MonoBehaviour
{
    public float Greenness;
}

public class CameraFilterPack_Oculus_NightVision1 : MonoBehaviour
{
    public float Vignette, Linecount;
}

public class CameraFilterPack_NightVision_4 : MonoBehaviour
{
    public float FadeFX;
}

public class CameraFilterPack_NightVisionFX : MonoBehaviour
{
    public float OnOff, Greenness, Vignette, Vignette_Alpha, Distortion, Noise, Intensity, Light, Light2, Line;
    public float Color_R, Color_G, Color_B, _Binocular_Size, _Binocular_Smooth, _Binocular_Dist;
}

public class CameraFilterPack_Light_Rainbow2 : MonoBehaviour
{
    public float Value;
}

public class CameraFilterPack_Gradients_Therma : MonoBehaviour
{
    public float Switch, Fade;
}

public class CameraFilterPack_Gradients_Tech : MonoBehaviour
{
    public float Switch, Fade;
}

public class CameraFilterPack_Gradients_NeonGradient : MonoBehaviour
{
    public float Switch, Fade;
}

public class CameraFilterPack_Gradients_Hue : MonoBehaviour
{
    public float Switch, Fade;
}

public class CameraFilterPack_Gradients_ElectricGradient : MonoBehaviour
{
    public float Switch, Fade;
}

public class CameraFilterPack_Gradients_Desert : MonoBehaviour
{
    public float Switch, Fade;
}

/// <summary>
/// Empty body, so adding it only lists its type on the camera object; the asset's filter of this
/// name renders an image effect.
/// </summary>
public class CameraFilterPack_FX_InverChromiLum : MonoBehaviour { }

public class CameraFilterPack_EyesVision_2 : MonoBehaviour
{
    public float _EyeWave, _EyeSpeed, _EyeMove, _EyeBlink;
}

public class CameraFilterPack_Edge_Edge_filter : MonoBehaviour
{
    public float RedAmplifier, GreenAmplifier, BlueAmplifier;
}
