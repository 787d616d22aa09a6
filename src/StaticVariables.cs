/*
 * Global static state shared by scenes. The properties read and write PlayerPrefs on every access
 * and return their default only when the key is absent. This makes coins, consumables, equipment,
 * ammo, unlocked levels, settings and achievement counters persist. The plain fields, including
 * prices, game state and per-stop counters, last only until the application restarts. LevelData
 * and LevelManager read and write the per-level fields.
 */
using UnityEngine;

public static class StaticVariables
{
    #region Setting Variables
    public static e_MENU_STATE mMenuState;
    /// <summary>
    /// LevelData switches this to PlayerMovement while the player walks between stops and back to
    /// GamePlay afterwards.
    /// </summary>
    public static e_GAME_STATE mGameState = e_GAME_STATE.GamePlay;
    public static string str_SceneToLoad = "LevelSelectionScene";
    public static string str_LsSceneSelected = "LevelSelectionScene";

    /// <summary>
    /// Setters do not call PlayerPrefs.Save, so values reach disk when Unity next saves
    /// preferences, such as on a normal quit. A new install starts with 500 coins.
    /// </summary>
    public static int CoinValue
    {
        // The key comes from a private field below. Changing a key string leaves values saved
        // under the old key unread.
        get { return PlayerPrefs.GetInt(str_CoinsAvaliable, 500); }
        set { PlayerPrefs.SetInt(str_CoinsAvaliable, value); }
    }

       /// <summary>
       /// Health pack, distraction, grenade and freeze counts each start at 3 when no value is
       /// saved.
       /// </summary>
       public static int HealthPackCount
    {
        get { return PlayerPrefs.GetInt(str_HealthConsumableAvaliable, 3); }
        set { PlayerPrefs.SetInt(str_HealthConsumableAvaliable, value); }
    }
 public static int DistractionCount
    {
        get { return PlayerPrefs.GetInt(str_DistactionConsumableAvaliable, 3); }
        set { PlayerPrefs.SetInt(str_DistactionConsumableAvaliable, value); }
    }
    public static int GrenadeCount
    {
        get { return PlayerPrefs.GetInt(str_GrenadeConsumableAvaliable, 3); }
        set { PlayerPrefs.SetInt(str_GrenadeConsumableAvaliable, value); }
    }
    public static int FreezeCount
    {
        get { return PlayerPrefs.GetInt(str_FreezeConsumableAvaliable, 3); }
        set { PlayerPrefs.SetInt(str_FreezeConsumableAvaliable, value); }
    }

    /// <summary>
    /// Selection, ammo, auto-buy, unlimited resumes and achievement properties default to 0. The
    /// unlocked level count, sound, music, controls and selected gun default to 1.
    /// </summary>
    public static int ArmorSelected
    {
        get { return PlayerPrefs.GetInt("ArmorSelected_Zombie", 0); }
        set { PlayerPrefs.SetInt("ArmorSelected_Zombie", value); }
    }
	
    public static int GlovesSelected
    {
        get { return PlayerPrefs.GetInt("GlovesSelected_Zombie", 0); }
        set { PlayerPrefs.SetInt("GlovesSelected_Zombie", value); }
    }

    public static int Gun1_ammo
    {
        get { return PlayerPrefs.GetInt("Gun1Ammo_Zombie", 0); }
        set { PlayerPrefs.SetInt("Gun1Ammo_Zombie", value); }
    }
    public static int Gun2_ammo
    {
        get { return PlayerPrefs.GetInt("Gun2Ammo_Zombie", 0); }
        set { PlayerPrefs.SetInt("Gun2Ammo_Zombie", value); }
    }
    public static int Gun3_ammo
    {
        get { return PlayerPrefs.GetInt("Gun3Ammo_Zombie", 0); }
        set { PlayerPrefs.SetInt("Gun3Ammo_Zombie", value); }
    }
    public static int Gun4_ammo
    {
        get { return PlayerPrefs.GetInt("Gun4Ammo_Zombie", 0); }
        set { PlayerPrefs.SetInt("Gun4Ammo_Zombie", value); }
    }
    public static int Gun5_ammo
    {
        get { return PlayerPrefs.GetInt("Gun5Ammo_Zombie", 0); }
        set { PlayerPrefs.SetInt("Gun5Ammo_Zombie", value); }
    }

    public static int LevelUnlockedState
    {
        get { return PlayerPrefs.GetInt("LevelsUnlocked_Zombie", 1); }
        set { PlayerPrefs.SetInt("LevelsUnlocked_Zombie", value); }
    }

    public static int SoundState
    {
        get { return PlayerPrefs.GetInt("SoundState_Zombie", 1); }
        set { PlayerPrefs.SetInt("SoundState_Zombie", value); }
    }
    public static int MusicState
    {
        get { return PlayerPrefs.GetInt("MusicState_Zombie", 1); }
        set { PlayerPrefs.SetInt("MusicState_Zombie", value); }
    }
    public static int AutoBuy
    {
        get { return PlayerPrefs.GetInt("AutoBuy_Zombie", 0); }
        set { PlayerPrefs.SetInt("AutoBuy_Zombie", value); }
    }
    public static int RightControlState
    {
        get { return PlayerPrefs.GetInt("Controls_Zombie", 1); }
        set { PlayerPrefs.SetInt("Controls_Zombie", value); }
    }
    public static int i_SelectedGun
    {
        get { return PlayerPrefs.GetInt("SelectedGun_Zombie", 1); }
        set { PlayerPrefs.SetInt("SelectedGun_Zombie", value); }
    }
    public static int UnlimitedResumes
    {
        get { return PlayerPrefs.GetInt("UnlimitedResumes_Zombie", 0); }
        set { PlayerPrefs.SetInt("UnlimitedResumes_Zombie", value); }
    }

    public static int ACH_HEadShotCount
    {
        get { return PlayerPrefs.GetInt("Achievement_HEadShot", 0); }
        set { PlayerPrefs.SetInt("Achievement_HEadShot", value); }
    }
    public static int ACH_GrenadeCount
    {
        get { return PlayerPrefs.GetInt("Achievement_Grenade", 0); }
        set { PlayerPrefs.SetInt("Achievement_Grenade", value); }
    }
    public static int ACH_FreezeCount
    {
        get { return PlayerPrefs.GetInt("Achievement_Freeze", 0); }
        set { PlayerPrefs.SetInt("Achievement_Freeze", value); }
    }
    public static int ACH_HealthPackCount
    {
        get { return PlayerPrefs.GetInt("Achievement_HealthPack", 0); }
        set { PlayerPrefs.SetInt("Achievement_HealthPack", value); }
    }
    public static int ACH_AmmoCount
    {
        get { return PlayerPrefs.GetInt("Achievement_Ammo", 0); }
        set { PlayerPrefs.SetInt("Achievement_Ammo", value); }
    }

    private static string str_CoinsAvaliable = "Zombie_Coins";
    private static string str_HealthConsumableAvaliable = "Zombie_HealthConsumable";
    private static string str_DistactionConsumableAvaliable = "Zombie_DistractionConsumable";
    private static string str_GrenadeConsumableAvaliable = "Zombie_GrenadeConsumable";
    private static string str_FreezeConsumableAvaliable = "Zombie_FreezeConsumable";
    /// <summary>
    /// Consumable prices are plain fields, so a change made at runtime is not saved and is lost on
    /// restart.
    /// </summary>
    public static int i_HealthConsumableCost = 5200;
    public static int i_DistactionConsumableCost = 100;
    public static int i_GrenadeConsumableCost = 4500;
    public static int i_FreezeConsumableCost = 3600;

    #endregion

    #region GamePlay Variables
    /// <summary>
    /// Public key strings that nothing in this class reads.
    /// </summary>
    public static string str_GunsUnlocked = "Zombie_GunStatus";
    public static string str_SelectedGunUpgrade = "Zombie_GunUpgradeState";

    // Stores the predefined values for game powerups, such as player health, freeze enemy, distraction power etc.
    public static int i_MaximumPlayerHitPoint = 200;
    public static float m_fFreezeTime = 10f;
    public static float m_fDistractionTime = 20f;
    public static float f_CurrenyMultiplyer = 1f;

    public static int i_Armor1Cost = 250;
    public static int i_Armor2Cost = 600;
    public static int i_Armor3Cost = 1500;
    public static int i_Armor4Cost = 3400;

    public static int i_Gloves1Cost = 1200;
    public static int i_Gloves2Cost = 2500;
    public static int i_Gloves3Cost = 5250;
    public static int i_Gloves4Cost = 12000;

    public static int i_Store1Coin = 1000;
    public static int i_Store2Coin = 5000;
    public static int i_Store3Coin = 10000;
    public static int i_Store4Coin = 20000;
    public static int i_Store5Coin = 50000;

    public static int i_Gun1Cost = 1000;
    public static int i_Gun2Cost = 7800;
    public static int i_Gun3Cost = 15500;
    public static int i_Gun4Cost = 26500;
    public static int i_Gun5Cost = 43750;

    public static int i_Gun1Video = 0;
    public static int i_Gun2Video = 3;
    public static int i_Gun3Video = 5;
    public static int i_Gun4Video = 7;
    public static int i_Gun5Video = 10;


    /// <summary>
    /// Three upgrade prices per gun, using the same 1 to 5 numbering as the gun prices above.
    /// </summary>
    public static int i_Gun1_Upgrade1= 500,i_Gun1_Upgrade2 = 1100,i_Gun1_Upgrade3 = 1800, 
                      i_Gun2_Upgrade1 = 750, i_Gun2_Upgrade2 = 1200,i_Gun2_Upgrade3 = 2000,
                      i_Gun3_Upgrade1 = 850, i_Gun3_Upgrade2 = 1500,i_Gun3_Upgrade3 = 3500,
                      i_Gun4_Upgrade1 = 1200, i_Gun4_Upgrade2 = 2100,i_Gun4_Upgrade3 = 3900,
                      i_Gun5_Upgrade1 = 1500, i_Gun5_Upgrade2 = 2900,i_Gun5_Upgrade3 = 4500;

    public static int i_SelectedGun_ReloadAmmo = 25;
    public static int i_SelectedGun_Damage = 100;
    public static int i_SelectedGun_Range = 100;
    public static int i_SelectedGun_avaAmmo = 10;

    /// <summary>
    ///  Cost for purchasing extra ammo
    /// </summary>
    public static int i_AmmoPurchaseCost = 50;

    /// <summary>
    /// Written by LevelData.Start from i_TotalZombieTarget.
    /// </summary>
    public static int m_iTotalZombiestoKill;

    /// <summary>
    ///  Delay after each button click to prevent multiple button clicks
    /// </summary>
    public static float f_DelayForButtonClick = .25f;
    #endregion

    public static string str_ArmorPurchased = "TotalArmorPurchased";
    public static string str_GlovesPurchased = "TotalGlovesPurchased";

    /// <summary>
    /// Only m_bAim has an initialiser. The other three flags are false by C# default.
    /// </summary>
    public static bool m_bThrowGrenade,m_bFreezePowerUp,m_bDistractionPowerUp,m_bAim = false;
    /// <summary>
    /// Reset from the current stop's i_ZombiesCount at level start, on each move to a new stop and
    /// on retry.
    /// </summary>
    public static int m_iZombiesToKillInPoint;

    /// <summary>
    /// LevelData overwrites the 200 with the current stop's f_CiviliansHealth, whose own default is
    /// 100.
    /// </summary>
    public static float m_iPeopleHealth = 200f;

    /// <summary>
    /// LevelManager combines this with the scene name to pick the level object. Each value from 1
    /// to 15 appears in exactly one of its branches, matching m_iTotalLevels.
    /// </summary>
    public static int m_iCurrentLevel = 1;
    public static int m_iTotalLevels = 15;
    public static bool m_bIsTimerGamePlay = false, m_bIsSniperGamePlay = false;

    public static bool isMobile = true;
}
