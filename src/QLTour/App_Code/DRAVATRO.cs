/*
 * Holds a logged-in user's account and employee data, runs parameterized SQLite queries and
 * encrypts strings with a configured key. TaiKhoanModel sends each query through
 * DBHelper.ExecuteQuery, which opens a new connection per call and returns a filled DataTable.
 * LoadUserInfo builds a UserInforBean from the matched row, and LoadUserRights must run afterward
 * because it reads that bean's UserID.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Mono.Data.Sqlite;
using DRAVATRO.Bean.HeThong;
using DRAVATRO.Library.DB;

namespace DRAVATRO.Bean.HeThong
{
    public enum LoaiNhanVienEnum { CHUCVU }

    public class ThamSoChungBean { public bool UsedAdmin; }

    public class UserInforBean
    {
        public int UserID, NhanVienID, LoaiNhanVien;
        public string UserName, MaNhanVien, TenNhanVien, MaPhongBan, TenPhongBan, MaChucVu, TenChucVu;
        public bool SupperUser;
        /// <summary>
        /// Stays null until LoadUserRights assigns the account's function codes.
        /// </summary>
        public ArrayList UserRights;

        /// <summary>
        /// LoadUserInfo passes a query row's values positionally, so these ten parameters must
        /// match that row's column order and types.
        /// </summary>
        public UserInforBean(int userID, string userName, int nhanVienID, string maNhanVien, string tenNhanVien,
            string maPhongBan, string tenPhongBan, string maChucVu, string tenChucVu, int loaiNhanVien)
        {
            UserID = userID; UserName = userName; NhanVienID = nhanVienID; MaNhanVien = maNhanVien; TenNhanVien = tenNhanVien;
            MaPhongBan = maPhongBan; TenPhongBan = tenPhongBan; MaChucVu = maChucVu; TenChucVu = tenChucVu; LoaiNhanVien = loaiNhanVien;
        }
    }
}

namespace DRAVATRO.Library.Common
{
    public class clsLoaiChucNang { public const string WEB = "WEB"; }

    public class clsUtils
    {
        public static void MsgThongBao(string message)
        {
            HttpContext.Current.Response.Write("<script>alert('" + message + "')</script>");
        }
    }

    public class CryptorEngine
    {
        public static string Encrypt(string toEncrypt, bool useHashing)
        {
            byte[] key = Encoding.UTF8.GetBytes(ConfigurationManager.AppSettings["SecurityKey"]);
            // Hashing turns any key into a 16-byte MD5 digest, which TripleDES accepts; unhashed,
            // the UTF-8 key must be 16 or 24 bytes.
            if (useHashing)
                key = MD5.Create().ComputeHash(key);
            byte[] data = Encoding.UTF8.GetBytes(toEncrypt);
            ICryptoTransform encryptor = new TripleDESCryptoServiceProvider { Key = key, Mode = CipherMode.ECB }.CreateEncryptor();
            return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
        }
    }
}

namespace DRAVATRO.Library.DB
{
    public class DBHelper
    {
        public static DataTable ExecuteQuery(string sql, params object[] values)
        {
            using (SqliteConnection conn = new SqliteConnection(ConfigurationManager.ConnectionStrings["QLTour"].ConnectionString))
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            {
                // Values bind by position, so values ("an", 5) give @p0 = "an" and @p1 = 5; SQL
                // placeholders must use these names.
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                conn.Open();
                DataTable table = new DataTable();
                // Load reads every row before the using blocks close the connection, so the
                // returned table stays usable.
                table.Load(cmd.ExecuteReader());
                return table;
            }
        }
    }
}

namespace DRAVATRO.Model.HeThong
{
    public class TaiKhoanModel
    {
        public UserInforBean LoadUserInfo(string userName, string password)
        {
            DataTable table = DBHelper.ExecuteQuery("SELECT TaiKhoanID, TenDangNhap, NhanVien.* FROM TaiKhoan JOIN NhanVien USING (NhanVienID)"
                + " WHERE TenDangNhap = @p0 AND MatKhau = @p1 AND Locked = 0", userName, password);
            // Zero rows means no unlocked account matched; otherwise the row feeds the constructor
            // by position, TaiKhoanID and TenDangNhap first, then NhanVien columns in table order.
            return table.Rows.Count == 0 ? null : (UserInforBean)Activator.CreateInstance(typeof(UserInforBean), table.Rows[0].ItemArray);
        }

        public void LoadUserRights(UserInforBean userInfo, string loaiChucNang)
        {
            // A new list replaces earlier rights, so repeat calls do not duplicate codes.
            userInfo.UserRights = new ArrayList();
            foreach (DataRow row in DBHelper.ExecuteQuery("SELECT MaChucNang FROM PhanQuyen WHERE TaiKhoanID = @p0 AND LoaiChucNang = @p1",
                userInfo.UserID, loaiChucNang).Rows)
                userInfo.UserRights.Add(row[0]);
        }

        public void ChangePassword(int userID, string password)
        {
            DBHelper.ExecuteQuery("UPDATE TaiKhoan SET MatKhau = @p1 WHERE TaiKhoanID = @p0", userID, password);
        }
    }
}
