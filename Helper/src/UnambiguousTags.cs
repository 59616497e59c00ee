using System;
using System.Security.Cryptography;
using System.Text;

namespace Helper
{
    public static class UnambiguousTags
    {
        /// <summary>This machine's unique id: a hash of its id (Helper.ComputerId) and name.</summary>
        public static string GetUid()
        {
            using (var md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(Helper.ComputerId + Environment.MachineName));
                return BitConverter.ToString(hash).Replace("-", string.Empty);
            }
        }
    }
}
