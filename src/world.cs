/*
 * Holds level progress and the score in static fields that the other scripts read and write across
 * scene loads. It restores them from PlayerPrefs on start and applies render and physics settings
 * on wake.
 */
using UnityEngine;

public class world : MonoBehaviour
{
    /// <summary>
    /// Read by the loading scene to choose which scene to open next.
    /// </summary>
    public static string newlevel= "level1";
    public static int levelsgehaald = 1;
    public static int curlevel = 1;

    public static int score;
    public static bool finished;
    public void Start()
    {
        // Cleared in each scene that has this component, so finish and deadspot work again after a
        // reload.
        finished = false;
        score = PlayerPrefs.GetInt("score");
        // A missing key reads as 0, which the check below raises to 1 so the first level always
        // stays unlocked.
        levelsgehaald = PlayerPrefs.GetInt("levelsgehaald");
        if (levelsgehaald < 1)
        {
            levelsgehaald = 1;
            PlayerPrefs.SetInt("levelsgehaald", levelsgehaald);
        }
        Debug.Log("Loading complete score " + PlayerPrefs.GetInt("score") + " levelsgehaald " + levelsgehaald);
    }
    public void Awake()
    {
        AdjustRenderSettings();
        AdjustPhysicsSettings();
    }
    public void AdjustRenderSettings()
    {
        Debug.Log("adjust rendersettings");
        QualitySettings.masterTextureLimit = 0;
        Application.targetFrameRate = 45;
        QualitySettings.pixelLightCount = 0;
        QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;
        QualitySettings.antiAliasing = 0;
        RenderSettings.fog = false;
    }
    public void AdjustPhysicsSettings()
    {
        Time.fixedDeltaTime = 0.02f; // 1/50
    }
}
