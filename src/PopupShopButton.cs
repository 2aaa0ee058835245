/// <summary>
/// Click resets popups and loads the highschool map to open the shop.
/// </summary>
public class PopupShopButton : CCMonoBehaviour
{
    void OnClick()
    {
        PopupManager.Instance.Reset();
        LoadingScreenManager.Instance.Load(Config.Scene.uuids.HighschoolMap, "OpenShop");
    }
}
