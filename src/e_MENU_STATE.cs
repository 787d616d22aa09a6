/// <summary>
/// The menu's state; no screen uses a value of it yet.
/// </summary>
public enum e_MENU_STATE
{
}
