/// <summary>
/// Unity Ads types, as UnityAdsManager and ManagerReklamy pass them: 0 banner, 1 full-screen, 2 rewarded.
/// </summary>
public enum Rekl { baner, pelnoekranowa, zaNagrode }
