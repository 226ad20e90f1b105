// Stand-in for the version update server that VersionUpdateHelper talks to over TCP: each request is a
// BinaryWriter string of VersionUpdateParamDto JSON, each answer a BinaryWriter string of TaskResultDto JSON.
// Versions come from a folder: root/<AppName>/<VersionName>/files/... and root/<AppName>/<VersionName>/description.txt;
// root/users.txt maps a user to an app, one "<AddrUser> <AppName>" a line.
using Newtonsoft.Json;
using NormalHelper;
using NormalHelper.Dto;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using VersionUpdate.Dto;

namespace VersionUpdateServer
{
    public class UpdateServer : IDisposable
    {
        private readonly string _root;
        private readonly TcpListener _listener;

        /// <summary>
        /// 端口为0时由系统分配，见Port
        /// </summary>
        public UpdateServer(string root, string ip, int port)
        {
            this._root = root;
            this._listener = new TcpListener(IPAddress.Parse(ip), port);
        }

        public int Port => ((IPEndPoint)this._listener.LocalEndpoint).Port;

        public void Start()
        {
            this._listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = this._listener.AcceptTcpClient();
                        new Thread(() => this.Serve(client)) { IsBackground = true }.Start();
                    }
                }
                catch (Exception) { }//停止监听
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            this._listener.Stop();
        }

        /// <summary>
        /// 一个连接上依次应答，直到客户端断开或请求CloseConnect
        /// </summary>
        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    BinaryReader reader = new BinaryReader(client.GetStream());
                    BinaryWriter writer = new BinaryWriter(client.GetStream());
                    while (true)
                    {
                        VersionUpdateParamDto param = JsonConvert.DeserializeObject<VersionUpdateParamDto>(reader.ReadString());
                        writer.Write(this.Answer(param));
                        if (param.TaskType == EnumTaskType.CloseConnect)
                        {
                            return;
                        }
                    }
                }
                catch (Exception) { }//断开
            }
        }

        private string Answer(VersionUpdateParamDto param)
        {
            try
            {
                string app = Path.Combine(this._root, param.AppName ?? "");
                string version = Path.Combine(app, param.VersionName ?? "");
                switch (param.TaskType)
                {
                    case EnumTaskType.QueryAppList:
                        return Json(new TaskResultDto<List<string>>().Success(Directory.GetDirectories(this._root).Select(Path.GetFileName).OrderBy(u => u).ToList()));
                    case EnumTaskType.QueryAppName:
                        string users = Path.Combine(this._root, "users.txt");
                        string line = File.Exists(users) ? File.ReadAllLines(users).FirstOrDefault(u => u.Split(' ')[0] == param.AddrUser.ToString()) : null;
                        return line == null ? Json(new TaskResultDto<string>().Error("用户未授权")) : Json(new TaskResultDto<string>().Success(line.Substring(line.IndexOf(' ') + 1)));
                    case EnumTaskType.QueryVersionList:
                    case EnumTaskType.QueryNewVersionCode:
                        if (string.IsNullOrEmpty(param.AppName) || !Directory.Exists(app))
                        {
                            return Json(new TaskResultDto<string>().Error("应用不存在"));
                        }
                        // 版本号按Version比较，旧的在前
                        List<string> versions = Directory.GetDirectories(app).Select(Path.GetFileName)
                            .OrderBy(u => Version.TryParse(u, out Version v) ? v : new Version()).ThenBy(u => u).ToList();
                        if (param.TaskType == EnumTaskType.QueryVersionList)
                        {
                            return Json(new TaskResultDto<List<string>>().Success(versions));
                        }
                        return versions.Count == 0 ? Json(new TaskResultDto<string>().Error("没有版本")) : Json(new TaskResultDto<string>().Success(versions.Last()));
                    case EnumTaskType.QueryVersionFiles:
                    case EnumTaskType.QueryVersionDescription:
                    case EnumTaskType.DownloadFile:
                        if (string.IsNullOrEmpty(param.AppName) || string.IsNullOrEmpty(param.VersionName) || !Directory.Exists(version))
                        {
                            return Json(new TaskResultDto<string>().Error("版本不存在"));
                        }
                        if (param.TaskType == EnumTaskType.QueryVersionFiles)
                        {
                            List<DirectoryItemDto> list = new List<DirectoryItemDto>();
                            FoldHelper.GetDirectoryDetail(Path.Combine(version, "files"), "", list);
                            return Json(new TaskResultDto<List<DirectoryItemDto>>().Success(list));
                        }
                        if (param.TaskType == EnumTaskType.QueryVersionDescription)
                        {
                            string desc = Path.Combine(version, "description.txt");
                            return Json(new TaskResultDto<string>().Success(File.Exists(desc) ? File.ReadAllText(desc) : ""));
                        }
                        // 从ReadStart起读ReadLength个字节，到文件尾为止
                        using (FileStream fs = File.OpenRead(Path.Combine(version, "files", param.RelativeFilePath)))
                        {
                            fs.Position = Math.Min(param.ReadStart, fs.Length);
                            byte[] bytes = new byte[Math.Max(0, Math.Min(param.ReadLength, fs.Length - fs.Position))];
                            int read = 0;
                            while (read < bytes.Length)
                            {
                                read += fs.Read(bytes, read, bytes.Length - read);
                            }
                            return Json(new TaskResultDto<byte[]>().Success(bytes));
                        }
                    case EnumTaskType.CloseConnect:
                        return Json(new TaskResultDto<string>().Success(""));
                }
                return Json(new TaskResultDto<string>().Error("未知任务"));
            }
            catch (Exception ex)
            {
                return Json(new TaskResultDto<string>().Except(ex.Message));
            }
        }

        private static string Json(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }
}
