/*
 * Builds an encrypted device ID from this machine's hardware data, and checks a license text
 * against a signature, an app id, a date window, a stored last-run time and that hardware.
 * GetDeviceId turns the collected hardware lists into JSON, gzips it, AES-encrypts it with the key
 * in msAESKey and Base64-encodes the result; GetLicRequestData(string) undoes exactly those steps.
 * CheckLic decodes a license through the same chain, with gzip depending on g_b_zip, verifies a
 * DSA or RSA signature over its Data part, then runs the remaining checks in order and throws on
 * the first failure. Check wraps GetLic and CheckLic into a bool plus message, and the static
 * constructor sets the keys before any of them runs.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SuperQr.Lic.Crypto;
using SuperQr.Lic.WinDevice;
using System;
using System.Collections.Generic;
using System.Security;

namespace SuperQr.Lic
{
    /// <summary>
    /// 验证 License 工具
    /// </summary>
    public class WagLic
    {
        #region 常规

        /// <summary>
        /// 传输压缩数据，默认 true
        /// </summary>
        public static bool g_b_zip;

        /// <summary>
        /// 启用 DSA 非对称签名算法，默认 true
        /// </summary>
        public static bool g_b_dsa;

        /// <summary>
        /// DSA 公钥，仅在启用 DSA 非对称签名算法时可用（必需单行）
        /// </summary>
        public static string msDSAPublicKey;

        /// <summary>
        /// RSA 公钥（必需单行）
        /// </summary>
        public static string msRSAPublicKey;

        /// <summary>
        /// AES 秘钥。用于对注册请求数据进行加密，以增加安全性
        /// </summary>
        private static SecureString msAESKey;

        /// <summary>
        /// 工具类的初始化函数，定义并初始化各种用于加密的秘钥信息
        /// </summary>
        static WagLic()
        {
            // Both flags start as true but are public and writable, so changing g_b_zip or g_b_dsa
            // later changes how CheckLic decodes and which public key verifies every later
            // license.
            g_b_zip = true;
            g_b_dsa = true;

            // Public key parameters in XML form; CheckLic uses msDSAPublicKey when g_b_dsa is true
            // and msRSAPublicKey otherwise.
            msDSAPublicKey = "<DSAKeyValue><P>jiFHeF8v4cDRpsfRK5jZBas9kwQZS7wMLOmdRv6d4DP9eHMJ35W0+a3/gwsrkrZjARkRIKyjfjycgqxWUUqPXsg0sqUZCU0YV+gvsBz+EOTehB3kOjgS0UnL0JNLyi0WQTZp/iYW3irmOsM4LFVMq1LRAKddopmUcZGOIAFdgIM=</P><Q>s5wgRqFVJlZi0JJfQoB+5Q771os=</Q><G>hwdsPiPZHOsoIiLcfVA5kAQlHW9tLTKZWcm96oVTHpaLa6lKODm467ZfnklOAYYASqnoGHVP+dh/PGW1tN9geoFBoR7ygboxcwHa3wLleBxLu+AFFGSEKv89fWXqO6DxlEeyX9sN1FsMv1CSlnbtZUQfEEAbFYK9IQieYdNlIX0=</G><Y>IFKupgUr4LpOdZM2iwUv7w9Duh1xm0bD28nKujhXjzuWssDh9HEN6DlPIF1p5ypljGoP043TazLhGpEq5oDtyhoDY3Loi6yDZv811twcFWAIxKI6dTOeRkr0T+HITutzYapTUTy8HutsrvPRzjCmuSeFUuQF88CNpniXu7Uqejc=</Y><Seed>4V+2YOh6RCzinlJZqFVkgmOwZ54=</Seed><PgenCounter>qA==</PgenCounter></DSAKeyValue>";
            msRSAPublicKey = "<RSAKeyValue><Modulus>3J9sYdjuV0OmA/qDQnoHvmWQIaxEG0gMh11rri2lCRFTa3n+rph8JyVeJPk5aCofh/ajvEeclReEfZjiMJF+f7yGrN1Ew8gDMuCMx5WrQypCR10PoziDDlSYJBuapnmYbEfxoG9QK3zUs20wFz3ks5SEp4hn1uskiKGCi1zNAGU=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

            //AES 秘钥
            msAESKey = new SecureString();
            // The key is this string plus the character appended next, then frozen with
            // MakeReadOnly so the shared key cannot be changed after startup; any later append on
            // a read-only SecureString throws.
            msAESKey = WagFuncSecureString.StringToSecureString("<AES-KEY-PLACEHOLDER>");
            msAESKey.AppendChar('5');
            msAESKey.MakeReadOnly();
        }
        #endregion


        #region 注册请求响应类

        /// <summary>
        /// 客户端生成机器数据
        /// </summary>
        /// <returns></returns>
        public static WagLicRequestData GetLicRequestData()
        {
            WagLicRequestData c18;

            // Each call gets a new Guid and timestamp, so two results from the same machine differ
            // in Id and CreateTime even when all hardware lists are equal.
            c18 = new WagLicRequestData();
            c18.Id = Guid.NewGuid();
            c18.CreateTime = DateTime.Now;
            c18.DataBaseBoard = WinDevice.Wag_Device_BaseBoard.GetList();
            c18.DataBIOS = Wag_Device_BIOS.GetList();
            c18.DataDisk = Wag_Device_Disk.GetList();
            c18.DataNetworkAdapter = Wag_Device_NetworkAdapter.GetList();
            c18.DataPhysicalMemory = Wag_Device_PhysicalMemory.GetList();
            c18.DataProcessor = Wag_Device_Processor.GetList();

            return c18;
        }

        /// <summary>
        /// 获取设备 ID（加密后的客户端设备信息）
        /// </summary>
        /// <returns></returns>
        public static string GetDeviceId()
        {
            var runId18 = GetLicRequestData();
            string str018 = JsonConvert.SerializeObject(runId18);
            byte[] aryData018 = System.Text.Encoding.UTF8.GetBytes(str018);
            // Compression here does not depend on g_b_zip, and the string overload of
            // GetLicRequestData always unzips, so the two stay paired whatever the flag says.
            var ct = WagGZip.CompressGZip(aryData018);
            string key18 = WagFuncSecureString.SecureStringToString(msAESKey);
            var ct2 = WagAES.Encrypt(ct, key18);
            var enText = Convert.ToBase64String(ct2);

            var ReadOnlyValue18 = enText;

            return ReadOnlyValue18;
        }
        #endregion


        #region 校验 app.lic

        /// <summary>
        /// 解析设备 ID 文本，还原客户端机器数据
        /// </summary>
        /// <param name="raw"></param>
        /// <returns></returns>
        public static WagLicRequestData GetLicRequestData(string raw)
        {
            string str19 = "";
            str19 = raw;
            // Reverses GetDeviceId: Base64, AES decrypt, gunzip, UTF-8 JSON. Text that is not
            // valid Base64 makes Convert.FromBase64String throw FormatException before any
            // decryption.
            byte[] ct = Convert.FromBase64String(str19);
            string key19 = WagFuncSecureString.SecureStringToString(msAESKey);
            var data = WagAES.Decrypt(ct, key19);

            byte[] ct18 = null;
            ct18 = WagGZip.UnGZip(data, 50000);
            string str = System.Text.Encoding.UTF8.GetString(ct18);
            var cudata = JsonConvert.DeserializeObject<WagLicRequestData>(str);
            
            return cudata;
        }


        /// <summary>
        /// 完整密钥文本
        /// </summary>
        /// <param name="lic"></param>
        public static void CheckLic(string lic, string appid = "")
        {
            byte[] ct = null;
            string key;
            byte[] data;
            byte[] ct2;
            string str;
            dynamic obj;
            JObject jData;
            byte[] signature;
            bool b;
            List<byte> listData = new List<byte>();
            byte endKey;
            bool append;
            string json_obj;
            byte[] aryData, aryData2, ct18;
            WagLicResponseData objData;
            WagLicRequestData localData;

            // Same decoding chain as the device ID, except that decompression is skipped when
            // g_b_zip is false.
            ct = Convert.FromBase64String(lic);
            key = WagFuncSecureString.SecureStringToString(msAESKey);
            data = WagAES.Decrypt(ct, key);

            if (g_b_zip)
            {
                ct2 = WagGZip.UnGZip(data, 50000);
            }
            else
            {
                ct2 = data;
            }

            listData = new List<byte>(ct2);

            // 去掉末尾的 0
            endKey = listData[listData.Count - 1];
            append = (endKey == 0);

            while (append)
            {
                listData.RemoveAt(listData.Count - 1);
                endKey = listData[listData.Count - 1];
                append = (endKey == 0);
            }

            aryData = listData.ToArray();
            str = System.Text.Encoding.UTF8.GetString(aryData);

            // The decoded JSON must contain a Data object and a Signature value; Json.NET's
            // explicit conversion turns the Signature token into bytes, decoding it from a Base64
            // string.
            obj = JsonConvert.DeserializeObject(str);
            jData = obj.Data;
            signature = (byte[])obj.Signature;

            objData = jData.ToObject<WagLicResponseData>();

            // 
            localData = GetLicRequestData();

            // Verify signature
            json_obj = JsonConvert.SerializeObject(objData);
            aryData2 = System.Text.Encoding.UTF8.GetBytes(json_obj);
            ct18 = WagSHA1.GetSHA1Hash(aryData2);

            b = false;

            // 判断使用何种签名
            if (g_b_dsa)
            {
                // DSA signature
                b = WagDSA.VerifyData(ct18, signature, msDSAPublicKey);
            }
            else
            {
                // RSA signature
                b = WagRSAv2.SignatureCheck(msRSAPublicKey, ct18, signature);
            }

            // A failed signature stops every later check; Check passes the thrown text back as its
            // message.
            if (!b)
            {
                throw new Exception("Lic 无效的签名");
            }

            // An empty or whitespace appid skips this check; otherwise it needs an exact,
            // case-sensitive match with AppId.
            if (!string.IsNullOrWhiteSpace(appid))
            {
                var bAppId = appid != objData.AppId;
                if (bAppId)
                {
                    throw new Exception("Lic 标识不匹配");
                }
            }

            // Both ends of the window are inclusive: a license passes at exactly TimeEnd and fails
            // one tick later.
            DateTime now = DateTime.Now;
            if (!(now >= objData.TimeStart && now <= objData.TimeEnd))
            {
                throw new Exception("Lic 无效的使用日期");
            }

            //
            if (objData.CheckTime)
            {
                try
                {
                    string id = objData.Id.ToString();
                    DateTime current = DateTime.Now;
                    string n1 = current.ToString("yyyy-MM-dd HH:mm:ss");

                    // 读取上次记录的时间
                    string getLast = GetLastTime(id);

                    if (string.IsNullOrEmpty(getLast))//判断时间记录是否为空
                    {
                        SetLastTime(id, n1);
                    }
                    else
                    {
                        // 判断当前时间
                        DateTime lastime = DateTime.Parse(getLast);
                        // Setting the system clock back behind the recorded time makes current <=
                        // lastime and throws. A recorded time outside TimeStart..TimeEnd fails in
                        // the same way.
                        if (objData.TimeStart <= lastime && objData.TimeEnd >= lastime && current > lastime)
                        {

                        }
                        else
                        {
                            throw new Exception("Lic  时间验证：检测到计算机时间被异常修改（已锁定）");
                        }
                        SetLastTime(id, n1);
                    }
                }
                catch (System.Security.SecurityException e)
                {
                    throw new Exception("Lic 时间验证异常 --> " + e.Message);
                }
                catch (Exception e)
                {
                    throw new Exception("Lic 时间验证异常 --> " + e.Message);
                }
            }

            // BaseBoard
            if (objData.DataBaseBoard != null && objData.DataBaseBoard.Count > 0)
            {
                foreach (var cur in objData.DataBaseBoard)
                {
                    bool isFind = false;
                    foreach (var check in localData.DataBaseBoard)
                    {
                        if (check.Manufacturer != cur.Manufacturer) continue;
                        if (check.SerialNumber != cur.SerialNumber) continue;

                        isFind = true;
                        break;
                    }

                    if (!isFind)
                    {
                        throw new Exception("Lic 未授权的设备（BaseBoard）");
                    }
                }
            }

            // BIOS
            if (objData.DataBIOS != null && objData.DataBIOS.Count > 0)
            {
                foreach (var cur in objData.DataBIOS)
                {
                    bool isFind = false;
                    foreach (var check in localData.DataBIOS)
                    {
                        if (check.Manufacturer != cur.Manufacturer) continue;
                        if (check.SerialNumber != cur.SerialNumber) continue;

                        isFind = true;
                        break;
                    }

                    if (!isFind)
                    {
                        throw new Exception("Lic 未授权的设备（BIOS）");
                    }
                }
            }

            // Disk
            if (objData.DataDisk != null && objData.DataDisk.Count > 0)
            {
                foreach (var cur in objData.DataDisk)
                {
                    bool isFind = false;
                    foreach (var check in localData.DataDisk)
                    {
                        // Disks match on PNPDeviceID together with SerialNumber.
                        if (cur.PNPDeviceID != check.PNPDeviceID) continue;
                        if (cur.SerialNumber != check.SerialNumber) continue;

                        isFind = true;
                        break;
                    }

                    if (!isFind)
                    {
                        throw new Exception("Lic 未授权的设备（Disk）");
                    }
                }
            }

            // NetworkAdapter
            if (objData.DataNetworkAdapter != null && objData.DataNetworkAdapter.Count > 0)
            {
                foreach (var cur in objData.DataNetworkAdapter)
                {
                    bool isFind = false;
                    foreach (var check in localData.DataNetworkAdapter)
                    {
                        // Network adapters match on MAC address alone.
                        if (cur.MACAddress != check.MACAddress) continue;

                        isFind = true;
                        break;
                    }

                    if (!isFind)
                    {
                        throw new Exception("Lic 未授权的设备（NetworkAdapter）");
                    }
                }
            }

            // PhysicalMemory
            if (objData.DataPhysicalMemory != null && objData.DataPhysicalMemory.Count > 0)
            {
                foreach (var cur in objData.DataPhysicalMemory)
                {
                    bool isFind = false;
                    foreach (var check in localData.DataPhysicalMemory)
                    {
                        if (cur.Manufacturer != check.Manufacturer) continue;
                        if (cur.SerialNumber != check.SerialNumber) continue;

                        isFind = true;
                        break;
                    }

                    if (!isFind)
                    {
                        throw new Exception("Lic 未授权的设备（PhysicalMemory）");
                    }
                }
            }

            // Processor
            if (objData.DataProcessor != null && objData.DataProcessor.Count > 0)
            {
                foreach (var cur in objData.DataProcessor)
                {
                    bool isFind = false;
                    foreach (var check in localData.DataProcessor)
                    {
                        // Processors match on Name together with ProcessorId.
                        if (cur.Name != check.Name) continue;
                        if (cur.ProcessorId != check.ProcessorId) continue;

                        isFind = true;
                        break;
                    }

                    if (!isFind)
                    {
                        throw new Exception("Lic 未授权的设备（Processor）");
                    }
                }
            }
        }


        /// <summary>
        /// 读取 当前目录 下的 app.lic 文件
        /// </summary>
        /// <param name="lic"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static bool GetLic(ref string lic, ref string message)
        {
            // GetDirectoryName removes the trailing separator of BaseDirectory, so "C:\App\" gives
            // "C:\App" and app.lic is looked for in the application's base directory itself.
            var curDir = System.IO.Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory);
            var curPath = System.IO.Path.Combine(curDir, "app.lic");

            if (!System.IO.File.Exists(curPath))
            {
                message = "未找到 app.lic";
                return false;
            }

            // Encoding.Default depends on the runtime and the system, but Base64 license text is
            // plain ASCII and decodes the same under any of them.
            lic = System.IO.File.ReadAllText(curPath, System.Text.Encoding.Default);

            //
            if (string.IsNullOrWhiteSpace(lic))
            {
                message = "app.lic 内容为空";
                return false;
            }

            return true;
        }


        /// <summary>
        /// 快捷校验
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static bool Check(ref string message, string appid="")
        {
            // GetLic sets message only on failure; otherwise it becomes "ok" on success, or the
            // exception text prefixed with "app.lic ".
            string lic = "";
            bool ret = false;
            bool exists = GetLic(ref lic, ref message);
            
            if (exists)
            {
                try
                {
                    CheckLic(lic, appid);
                    message = "ok";
                    ret = true;
                }
                catch (Exception ex)
                {
                    message = "app.lic " + ex.Message;
                    ret = false;
                }
            }
            else
            {
                ret = false;
            }

            //
            return ret;
        }
        #endregion


        #region 时间验证

        /// <summary>
        /// Builds the INI path in a fixed subfolder of the user's local application data and
        /// creates that folder on first use; the file itself is left for WagIni to handle.
        /// </summary>
        private static string GetIniFile()
        {
            string Path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            Path = System.IO.Path.Combine(Path, "DRAVIVO");
            bool b = !System.IO.Directory.Exists(Path);
            if (b)
            {
                System.IO.Directory.CreateDirectory(Path);
            }

            var dir = System.IO.Path.Combine(Path, "lic.ini");
            return dir;
        }


        /// <summary>
        /// 保存时间
        /// </summary>
        /// <param name="key"></param>
        /// <param name="time"></param>
        private static void SetLastTime(object key, object time)
        {
            // Times are stored per license Id under the "last_time" section, DES-encrypted with a
            // fixed key text and Base64-encoded. GetLastTime must use the same key text to read
            // them back.
            string Path = GetIniFile();
            WagIni obj = new WagIni(Path);

            var hText = "________";
            var data = System.Text.Encoding.UTF8.GetBytes((string)time);
            var enText = WagDES.Encrypt(data, hText);
            var value = Convert.ToBase64String(enText);
            obj.WriteValue("last_time", (string)key, value);
        }


        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static string GetLastTime(object key)
        {
            string Path = GetIniFile();
            WagIni obj = new WagIni(Path);

            var hText = "________";

            // Returns the stored time reformatted, or the current time when no value exists; both
            // use the "yyyy-MM-dd HH:mm:ss" form that CheckLic parses.
            var value = obj.GetString("last_time", (string)key, "");

            if (!string.IsNullOrWhiteSpace(value))
            {
                var enText = Convert.FromBase64String(value);
                var ct = WagDES.Decrypt(enText, hText);

                string text = System.Text.Encoding.UTF8.GetString(ct);

                var d1 = DateTime.Parse(text);

                return d1.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                var n1 = DateTime.Now;
                string diner = n1.ToString("yyyy-MM-dd HH:mm:ss");

                return diner;
            }
        }
        #endregion
    }
}
