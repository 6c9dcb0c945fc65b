/*
 * Pairs a user name with a password as plain strings.
 */
namespace MultiMediaManagement
{
    public class UserInfo
    {
        public string strUser;
        public string strPwd;
    }
}
