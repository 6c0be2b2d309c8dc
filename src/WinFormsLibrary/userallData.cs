/*
 * Holds one permission id, ALL_ID, which UserLogin fills from each returned row.
 */
namespace WinFormsLibrary
{
    /// <summary>
    /// 用户的一项权限(登录时由服务器返回)
    /// </summary>
    public class userallData
    {
        private int _all_id;

        public int ALL_ID
        {
            get { return _all_id; }
            set { _all_id = value; }
        }
    }
}
