using System.Reflection;
using GoogleMobileAds.Api;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

/// <summary>
/// Does the host's part that Unity and its scenes do on a device: builds the persistent game object
/// with its managers, registers the scenes and opens the map.
/// </summary>
public static class Host
{
    public const string PackageId = "com.example.burgershop";

    /// <summary>Starts a fresh game: a new engine state, the persistent object and the map scene.</summary>
    public static void Boot()
    {
        EngineHost.Reset();
        OneburgerGameManager.oneburgerGame = null;
        Application.identifier = PackageId;
        // The services start as on a new device: signed out, nothing bought, no events.
        PlayGamesPlatform.ResetForTests();
        UnityPurchasing.ResetForTests();
        RewardBasedVideoAd.ResetForTests();
        Firebase.Analytics.FirebaseAnalytics.Logged.Clear();
        UnityEngine.Analytics.Analytics.Logged.Clear();
        // The achievements registered with the Play Games service are those of GPGSIds.
        foreach (FieldInfo field in typeof(GPGSIds).GetFields())
        {
            PlayGamesPlatform.RegisterAchievement((string)field.GetValue(null));
        }
        EngineHost.RegisterScene("SelectStoreScene", MapScene.Build);
        for (int id = 1; id <= 3; id++)
        {
            int storeId = id;
            EngineHost.RegisterScene("MatchSceneStore" + id, () => MatchScene.Build(storeId));
        }
        BuildPersistentObject();
        UnityEngine.SceneManagement.SceneManager.LoadScene("SelectStoreScene");
        // The first second, as on a device: sign-in, the first save and the map's buttons settle.
        EngineHost.Run(1);
    }

    private static void BuildPersistentObject()
    {
        GameObject game = Ui.Canvas("OneburgerGame");
        OneburgerGameManager manager = game.AddComponent<OneburgerGameManager>();
        manager.textureManager = game.AddComponent<OneburgerTextureManager>();
        Ui.FillArt(manager.textureManager);
        manager.soundManager = game.AddComponent<OneburgerSoundManager>();
        Ui.FillArt(manager.soundManager);
        manager.adsManager = game.AddComponent<OneburgerAdsManager>();
        manager.socialManager = game.AddComponent<OneburgerSocialManager>();
        manager.purchaseManager = game.AddComponent<OneburgerPurchaseManager>();
        manager.remoteConfigManager = game.AddComponent<OneburgerRemoteConfigManager>();

        OneburgerMessageManager messages = game.AddComponent<OneburgerMessageManager>();
        manager.messageManager = messages;
        messages.Toast = Ui.Picture("Toast", game, 0, -700, 800, 120).gameObject;
        messages.toastText = Ui.Label("toastText", messages.Toast);
        messages.Toast.SetActive(false);
        messages.dialog = Ui.Picture("Dialog", game, 0, 0, 900, 900).gameObject;
        messages.dialogTitle = Ui.Label("dialogTitle", messages.dialog, "", 0, 350);
        messages.dialogText = Ui.Label("dialogText", messages.dialog, "", 0, 150);
        messages.messageImage = Ui.Picture("messageImage", messages.dialog, 0, -50, 200, 200);
        messages.oneBtn = Ui.Button("oneBtn", messages.dialog, null, 0, -300);
        messages.positiveBtn = Ui.Button("positiveBtn", messages.dialog, null, 200, -300);
        messages.negativeBtn = Ui.Button("negativeBtn", messages.dialog, null, -200, -300);
    }
}
