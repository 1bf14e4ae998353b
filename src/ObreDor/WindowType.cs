/*
 * Window kinds; each name also names its prefab under the Windows path.
 */
namespace ObreDor
{
    public enum WindowType
    {
        Ok,
        OkCancel,
        Loading,
        NotEnoughMoney,
        Login
    }
}
