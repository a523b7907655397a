using UnityEngine;

/// <summary>
/// User comes first, so an unset preference is not Admin.
/// </summary>
public enum PlayerType
{
    User,
    Admin
}

public static class PlayerPrefsWrapper
{
    public static PlayerType GetPlayerType()
    {
        return (PlayerType)PlayerPrefs.GetInt("PlayerType");
    }
}
