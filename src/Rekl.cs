/// <summary>
/// Ad types used by UnityAdsManager: 0 banner, 1 full-screen, 2 rewarded.
/// </summary>
public enum Rekl { baner, pelnoekranowa, zaNagrode }
