// Stand-in for the game service: a plain SOAP 1.1 server on 127.0.0.1 that answers the
// operations GameHall calls, from the data folder's service.json, and serves the files in its
// files folder (a folder X is served zipped as X.zip). Answers are computed from the request.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security;
using System.Text;
using System.Web.Script.Serialization;
using System.Xml.Linq;

namespace GameService
{
    public class GameServiceHost
    {
        private const string ServiceNamespace = "http://test.wan_1105.elritec.com/";
        private const int ListEmpty = 106, UserOrPass = 101, UserNotExist = 102, NotLogin = 104;
        private const int LackParam = 301, SignError = 302;

        private readonly string mFiles;
        private readonly Dictionary<string, object> mData;
        private readonly JavaScriptSerializer mJson = new JavaScriptSerializer();
        private readonly Dictionary<string, string> mSessions = new Dictionary<string, string>();
        private HttpListener mListener;

        public GameServiceHost(string dataFolder)
        {
            mFiles = Path.Combine(dataFolder, "files");
            mData = (Dictionary<string, object>)mJson.DeserializeObject(File.ReadAllText(Path.Combine(dataFolder, "service.json")));
        }

        public void Start(int port)
        {
            mListener = new HttpListener();
            mListener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            mListener.Start();
            mListener.BeginGetContext(OnContext, null);
        }

        public void Stop()
        {
            mListener.Close();
        }

        private void OnContext(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = mListener.EndGetContext(result);
                mListener.BeginGetContext(OnContext, null);
            }
            catch (Exception)
            {
                return;
            }
            using (HttpListenerResponse response = context.Response)
            {
                // Each answer closes its connection, so no client reuses one the server has let go.
                response.KeepAlive = false;
                byte[] body = context.Request.HttpMethod == "POST" ? Soap(context.Request) : ServeFile(context.Request.Url.AbsolutePath);
                if (body == null)
                {
                    response.StatusCode = 404;
                    return;
                }
                response.ContentType = context.Request.HttpMethod == "POST" ? "text/xml; charset=utf-8" : "application/octet-stream";
                response.ContentLength64 = body.Length;
                response.OutputStream.Write(body, 0, body.Length);
            }
        }

        private byte[] ServeFile(string path)
        {
            string file = Path.Combine(mFiles, Path.GetFileName(Uri.UnescapeDataString(path)));
            if (System.IO.File.Exists(file))
            {
                return System.IO.File.ReadAllBytes(file);
            }
            string folder = file.EndsWith(".zip") ? file.Substring(0, file.Length - 4) : null;
            if (folder == null || !Directory.Exists(folder))
            {
                return null;
            }
            using (MemoryStream zip = new MemoryStream())
            {
                using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Create))
                {
                    foreach (string entry in Directory.GetFiles(folder))
                    {
                        using (Stream to = archive.CreateEntry(Path.GetFileName(entry)).Open())
                        {
                            byte[] bytes = System.IO.File.ReadAllBytes(entry);
                            to.Write(bytes, 0, bytes.Length);
                        }
                    }
                }
                return zip.ToArray();
            }
        }

        private byte[] Soap(HttpListenerRequest request)
        {
            XDocument envelope = XDocument.Load(request.InputStream);
            XElement call = envelope.Descendants().First(e => e.Name.LocalName == "Body").Elements().First();
            Dictionary<string, string> args = call.Elements().ToDictionary(e => e.Name.LocalName, e => e.Value);
            string files = "http://" + request.Url.Authority + "/files/";
            string answer = Answer(call.Name.LocalName, args, files);
            string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                + "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<" + call.Name.LocalName + "Response xmlns=\"" + ServiceNamespace + "\"><return>"
                + SecurityElement.Escape(answer) + "</return></" + call.Name.LocalName + "Response>"
                + "</soap:Body></soap:Envelope>";
            return Encoding.UTF8.GetBytes(xml);
        }

        private string Answer(string operation, Dictionary<string, string> args, string files)
        {
            switch (operation)
            {
                case "getconfig1":
                    return Record(new Dictionary<string, object> { { "ErrorCode", 100 }, { "Key", mData["Config1Key"] } });
                case "getconfig2":
                    if (args["key"] != (string)mData["Config1Key"])
                        return Error(LackParam);
                    return Record(new Dictionary<string, object> { { "ErrorCode", 100 }, { "Key1", mData["Key1"] }, { "Key2", mData["Key2"] }, { "Iv2", mData["Iv2"] } });
                case "getsandaiadmsg":
                    Dictionary<string, object> ad = new Dictionary<string, object>((Dictionary<string, object>)mData["Ad"]);
                    ad["Adrimg"] = files + ad["Adrimg"];
                    ad["ErrorCode"] = 100;
                    return Record(ad);
                case "getcategorys":
                    List<object> categorys = Items("Categorys").Select(c => (object)new Dictionary<string, object>
                    {
                        { "CategoryId", c["CategoryId"] }, { "CategoryName", c["CategoryName"] }, { "CategoryImage", files + c["CategoryImage"] }
                    }).ToList();
                    return Record(new Dictionary<string, object> { { "ErrorCode", 100 }, { "Data", categorys } });
                case "getgamelist":
                    List<Dictionary<string, object>> page = Items("Games").Where(g => (string)g["categoryid"] == args["categoryid"])
                        .Skip(int.Parse(args["offset"])).Take(int.Parse(args["length"])).ToList();
                    if (page.Count == 0)
                        return Error(ListEmpty);
                    StringBuilder php = new StringBuilder("a:" + page.Count + ":{");
                    for (int i = 0; i < page.Count; i++)
                    {
                        php.Append("i:" + i + ";a:4:{");
                        php.Append(Php("goodsid") + Php((string)page[i]["goodsid"]));
                        php.Append(Php("goodsname") + Php((string)page[i]["goodsname"]));
                        php.Append(Php("goodsimage") + Php(files + page[i]["goodsimage"]));
                        php.Append(Php("goodsdetailurl") + Php((string)page[i]["goodsdetailurl"]) + "}");
                    }
                    return Convert.ToBase64String(Encoding.UTF8.GetBytes(php.Append("}").ToString()));
                case "getgoodsdetail":
                    Dictionary<string, object> game = Items("Games").FirstOrDefault(g => (string)g["goodsid"] == args["goodsid"]);
                    if (game == null)
                        return Error(LackParam);
                    return Record(new Dictionary<string, object>
                    {
                        { "ErrorCode", 100 }, { "Goodsid", game["goodsid"] }, { "Goodsname", game["goodsname"] },
                        { "Goodsimage", files + game["goodsimage"] }, { "Goodsdetail", game["Goodsdetail"] },
                        { "Goodsintroduce", files + game["Goodsintroduce"] }, { "Androidconfigfile", files + game["Androidconfigfile"] }
                    });
                case "login":
                    if (args["sign"] != Md5(args["username"] + args["password"] + mData["Key2"]))
                        return Error(SignError);
                    Dictionary<string, object> user = Items("Users").FirstOrDefault(u => (string)u["UserName"] == args["username"]);
                    if (user == null)
                        return Error(UserNotExist);
                    if (Decrypt(args["password"]) != (string)user["Password"])
                        return Error(UserOrPass);
                    string sid = Guid.NewGuid().ToString("N");
                    lock (mSessions)
                        mSessions[sid] = (string)user["UserName"];
                    return Record(new Dictionary<string, object>
                    {
                        { "Errorcode", 100 }, { "UserId", user["UserId"] }, { "UserName", user["UserName"] }, { "UserPoint", user["UserPoint"] }, { "Sid", sid }
                    });
                case "logout":
                    if (args["sign"] != Md5(args["sid"] + mData["Key2"]))
                        return Error(SignError);
                    lock (mSessions)
                        if (!mSessions.Remove(args["sid"]))
                            return Error(NotLogin);
                    return Record(new Dictionary<string, object> { { "ErrorCode", 100 } });
            }
            return Error(LackParam);
        }

        private IEnumerable<Dictionary<string, object>> Items(string name)
        {
            return ((IEnumerable)mData[name]).Cast<Dictionary<string, object>>();
        }

        /// A record: Base64 of a PHP-serialised string that holds the record's JSON.
        private string Record(Dictionary<string, object> record)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(Php(mJson.Serialize(record))));
        }

        /// An error answer is plain JSON with its ErrorCode.
        private string Error(int code)
        {
            return mJson.Serialize(new Dictionary<string, object> { { "ErrorCode", code } });
        }

        private static string Php(string text)
        {
            return "s:" + Encoding.UTF8.GetByteCount(text) + ":\"" + text + "\";";
        }

        private static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLower();
        }

        /// The password comes 3DES-encrypted (CBC, zero padding) with Key1 and Iv2, in Base64.
        private string Decrypt(string secret)
        {
            try
            {
                using (TripleDES des = TripleDES.Create())
                {
                    des.Key = Encoding.UTF8.GetBytes((string)mData["Key1"]);
                    des.IV = Encoding.UTF8.GetBytes((string)mData["Iv2"]);
                    des.Padding = PaddingMode.Zeros;
                    byte[] bytes = Convert.FromBase64String(secret);
                    return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(bytes, 0, bytes.Length)).TrimEnd('\0');
                }
            }
            catch (FormatException)
            {
                return null;
            }
        }
    }
}
