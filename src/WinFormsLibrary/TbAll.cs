namespace WinFormsLibrary
{
    /// <summary>
    /// 权限项(MainHandle.Tball 的值)
    /// </summary>
    public class TbAll
    {
    }
}
