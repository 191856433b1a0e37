/*
 * Stores and checks one administrator password in the Admin row with id 1. NewAdmin derives a
 * PBKDF2-SHA256 hash from a fresh random 16-byte salt and either inserts or updates that row
 * through Datasource. CheckAdminPassw reads the stored "salt:hash" back, takes the salt from
 * before the colon, rehashes the candidate with it and compares the two full strings.
 */
using System;
using System.Security.Cryptography;

namespace Payroll1
{
    public class Admin
    {
        Datasource ds;
        Utility u = new Utility();
        string sql = string.Empty;
        public Admin(Datasource d)
        {
            ds = d;
        }
        public bool   NewAdmin(string passw, bool isEdit)
        {
            // A new salt on every call means the same password is stored as a different string
            // each time.
            byte[] salt = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(salt);
            passw = Hash(passw, salt);
            if (!isEdit)
                sql = "INSERT INTO Admin(passw) VALUES('"+u.SqlString(passw)+"');";
            else
                sql = "UPDATE Admin SET passw='"+u.SqlString(passw)+"' WHERE id=1;";
            return ds.ExecSQL(sql);
        }
        public string LoadAdminPassw()
        {
            sql = "SELECT passw FROM Admin WHERE id=1;";
            // Base64 text holds neither quotes nor backticks, so the SqlString/UiString round trip
            // leaves the stored value unchanged.
            return u.UiString(Convert.ToString(ds.ExecScalar(sql)));
        }
        // The stored password is "salt:hash" (Base64, PBKDF2), never the password itself.
        public bool CheckAdminPassw(string passw)
        {
            string stored = LoadAdminPassw();
            int colon = stored.IndexOf(':');
            return colon > 0 && Hash(passw, Convert.FromBase64String(stored.Substring(0, colon))) == stored;
        }
        static string Hash(string passw, byte[] salt)
        {
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(passw, salt, 100000, HashAlgorithmName.SHA256))
                return Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(kdf.GetBytes(32));
        }
    }
}
