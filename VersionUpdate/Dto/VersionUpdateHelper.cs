/*
 * Talks to the version update server over one shared TCP connection and keeps the local version
 * number in a JSON config file under the startup folder. A caller takes the singleton Instance and
 * calls ExcuteStart with the app name, which runs the ping check and connects. It then calls the
 * query and download methods and finally Dispose to close the socket. Each query builds a
 * VersionUpdateParamDto, and ExcuteQuery sends it as JSON and reads back one TaskResultDto under a
 * static lock, so only one request is in flight at a time. Failures are logged and returned as
 * Fail or Except results rather than thrown.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using NormalHelper.Dto;

namespace VersionUpdate.Dto
{
    public class VersionUpdateHelper
    {
        #region 单例模式
        private static VersionUpdateHelper instance;
        private static readonly object lockObject = new object();
        private VersionUpdateHelper()
        {
        }
        public static VersionUpdateHelper Instance
        {
            get
            {
                // 如果实例为null，则创建一个新实例
                if (instance == null)
                {
                    // 锁定代码块，确保只有一个线程可以创建实例
                    lock (lockObject)
                    {
                        // Checked again inside the lock because another thread may have created
                        // the instance while this one waited.
                        if (instance == null)
                        {
                            instance = new VersionUpdateHelper();
                        }
                    }
                }
                // 返回实例
                return instance;
            }
        }
        #endregion

        /// <summary>
        /// Static and shared by every caller. ExcuteStart creates it, ExcuteQuery reads and writes
        /// through it, and Dispose closes it.
        /// </summary>
        private static TcpClient client = null;

        /// <summary>
        /// Read only when ExcuteStart opens a new connection, so changing these has no effect on a
        /// client that is already connected.
        /// </summary>
        public static string ServerIP { get; set; } = "203.0.113.10";
        public static int ServerPort { get; set; } = 8082;
        private byte AddrUser { get; set; }//认证用户
        public string AppName { get; set; }

        #region 配置文件
        const string configFileName = "config.txt";
        /// <summary>
        /// Every access creates the folder and an empty file if they are missing. On a first run,
        /// ReadConfig therefore finds empty text instead of a missing file.
        /// </summary>
        string configFilePath
        {
            get
            {
                string path = Path.Combine(Application.StartupPath, "TempVersionUpdate");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                string configFilePath = Path.Combine(path, configFileName);
                // 检查文件是否存在
                if (!File.Exists(configFilePath))
                {
                    // 如果不存在，创建文件
                    File.WriteAllText(configFilePath, "");
                }
                return configFilePath;
            }
        }
        /// <summary>
        /// Returns null both for an empty file and for any read or JSON failure, so a caller cannot
        /// tell "never saved" from "unreadable".
        /// </summary>
        public VersionUpdateConfigDto ReadConfig()
        {
            try
            {
                string result = File.ReadAllText(configFilePath);
                if (string.IsNullOrEmpty(result))
                {
                    return null;
                }
                return JsonConvert.DeserializeObject<VersionUpdateConfigDto>(result);
            }
            catch (Exception ex)
            {
                VersionUpdateLogHelper.WriteLine("VersionUpdateHelper.ReadConfig执行异常" + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Replaces the whole file with the serialized object. Errors are logged and swallowed, so
        /// the caller gets no sign that the save failed.
        /// </summary>
        public void SaveConfig(VersionUpdateConfigDto obj)
        {
            try
            {
                string json = JsonConvert.SerializeObject(obj);
                File.WriteAllText(configFilePath, json);
            }
            catch (Exception ex)
            {
                VersionUpdateLogHelper.WriteLine("VersionUpdateHelper.ReadConfig执行异常" + ex.Message);
            }

        }
        #endregion

        bool HasDisposed = false;
        /// <summary>
        /// AppName is stored before any connection check, so even the early return below updates
        /// the name used by later queries.
        /// </summary>
        public bool ExcuteStart(string appName)
        {
            try
            {
                this.AppName = appName;
                this.HasDisposed = false;
                // An already connected shared client is reused, and no new socket or ping check
                // happens.
                if (client != null && client.Connected)
                {
                    return true;
                }
                // When the ping check fails, no TCP connection is attempted and false is returned.
                if (!VersionUpdateProcessHelper.CheckPing(ServerIP))
                {
                    return false;
                }
                // This TcpClient constructor connects synchronously and throws if the connection
                // is refused or times out. The catch turns that into false.
                client = new TcpClient(ServerIP, ServerPort);
                if (!client.Connected)
                {
                    return false;
                }
                return client.Connected;
            }
            catch (Exception ex)
            {
                VersionUpdateLogHelper.WriteLine("VersionUpdateHelper.ExcuteStart执行异常" + ex.Message);
                return false;
            }
        }
        public TaskResultDto<string> ExcuteQueryAppName(byte addr_user)
        {
            TaskResultDto<string> result = new TaskResultDto<string>();
            try
            {
                // An empty AppName is sent here, and this is the only request that fills AddrUser.
                VersionUpdateParamDto inVersionUpdateParamDto = new VersionUpdateParamDto("", EnumTaskType.QueryAppName);
                inVersionUpdateParamDto.AddrUser = addr_user;
                result = ExcuteQuery<string>(inVersionUpdateParamDto);
                return result;
            }
            catch (Exception ex)
            {
                VersionUpdateLogHelper.WriteLine("VersionUpdateHelper.ExcuteQueryAppName查询AppName时执行异常" + ex.Message);
                return result.Except("");
            }
        }
        /// <summary>
        /// 释放客户端连接
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Client is closed but not set to null. A later ExcuteStart sees it as not
                // connected and replaces it.
                this.HasDisposed = true;
                if (client != null)
                {
                    client.Close();
                }
            }
            catch (Exception ex)
            {
                VersionUpdateLogHelper.WriteLine("释放客户端资源异常" + ex.Message);
            }
        }

        /// <summary>
        /// Static, so all request/response exchanges on the shared stream are serialized and
        /// replies cannot be read by the wrong caller.
        /// </summary>
        static readonly object _lock = new object();
        /// <summary>
        /// Sends one request and reads exactly one reply. BinaryWriter.Write(string) writes a 7-bit
        /// encoded length prefix and then the UTF-8 bytes, and ReadString expects the same framing.
        /// For example, the JSON text {} goes out as 0x02 followed by the two brace bytes.
        /// </summary>
        TaskResultDto<T> ExcuteQuery<T>(object request)
        {
            lock (_lock)
            {
                TaskResultDto<T> result = new TaskResultDto<T>();
                try
                {
                    // No reconnect is attempted here; the caller must run ExcuteStart again.
                    if (client is null || !client.Connected)
                    {
                        return result.Error("服务端未连接");
                    }
                    NetworkStream writeStream = client.GetStream();
                    // The writer and reader are never disposed, because disposing them would also
                    // close the shared network stream.
                    BinaryWriter writer = new BinaryWriter(writeStream);
                    string json = JsonConvert.SerializeObject(request);
                    writer.Write(json);
                    NetworkStream readStream = client.GetStream();
                    BinaryReader reader = new BinaryReader(readStream);
                    // Blocks until the whole length-prefixed reply arrives.
                    string jsonResult = reader.ReadString();
                    // The server's reply replaces the local result entirely, so Code, Data and
                    // Message all come from the server.
                    result = JsonConvert.DeserializeObject<TaskResultDto<T>>(jsonResult);
                    return result;
                }
                catch (Exception ex)
                {
                    VersionUpdateLogHelper.WriteLine("ClientHelper执行ExcuteQuery异常" + ex.Message);
                    // Any socket, framing or JSON error becomes Except with a fixed message.
                    result.Except("查询结果异常");
                    return result;
                }
            }
        }
        public TaskResultDto<string> ExcuteQueryNewVersionCode()
        {
            TaskResultDto<string> result = new TaskResultDto<string>();

            try
            {
                // Uses the AppName stored by ExcuteStart, so ExcuteStart must run first for the
                // request to name an app.
                VersionUpdateParamDto inVersionUpdateParamDto = new VersionUpdateParamDto(AppName, EnumTaskType.QueryNewVersionCode);
                result = ExcuteQuery<string>(inVersionUpdateParamDto);
                return result;
            }
            catch (Exception ex)
            {
                VersionUpdateLogHelper.WriteLine("查询新版本异常" + ex.Message);
                return result.Except("查询结果异常");
            }
        }
        public TaskResultDto<List<string>> ExcuteQueryVersionList()
        {
            TaskResultDto<List<string>> result = new TaskResultDto<List<string>>();
            try
            {
                // Data holds the list of version names the server returns for the current AppName.
                VersionUpdateParamDto inVersionUpdateParamDto = new VersionUpdateParamDto(AppName, EnumTaskType.QueryVersionList);
                result = ExcuteQuery<List<string>>(inVersionUpdateParamDto);
                return result;
            }
            catch (Exception ex)
            {
                VersionUpdateLogHelper.WriteLine("查询新版本异常" + ex.Message);
                return result.Except("异常");
            }
        }
        public TaskResultDto<List<DirectoryItemDto>> ExcuteQueryVersionFiles(string versionName)
        {
            TaskResultDto<List<DirectoryItemDto>> result = new TaskResultDto<List<DirectoryItemDto>>();
            try
            {
                VersionUpdateParamDto inVersionUpdateParamDto = new VersionUpdateParamDto(AppName, EnumTaskType.QueryVersionFiles);
                // VersionName chooses which version's file listing the server returns.
                inVersionUpdateParamDto.VersionName = versionName;
                result = ExcuteQuery<List<DirectoryItemDto>>(inVersionUpdateParamDto);
                return result;
            }
            catch (Exception ex)
            {
                VersionUpdateLogHelper.WriteLine("查询新版本异常" + ex.Message);
                result.Except("异常");
                return result;
            }
        }
        public TaskResultDto<string> ExcuteQueryVersionDescription(string versionName)
        {
            TaskResultDto<string> result = new TaskResultDto<string>();
            try
            {
                // Data holds the description text for the given version.
                VersionUpdateParamDto inVersionUpdateParamDto = new VersionUpdateParamDto(AppName, EnumTaskType.QueryVersionDescription);
                inVersionUpdateParamDto.VersionName = versionName;
                result = ExcuteQuery<string>(inVersionUpdateParamDto);
                return result;
            }
            catch (Exception ex)
            {
                VersionUpdateLogHelper.WriteLine("查询新版本异常" + ex.Message);
                result.Except("");
                return result;
            }
        }
        /// <summary>
        /// Requests readLength bytes of one file, starting at readStart. With Newtonsoft's default
        /// settings, the byte array travels as a base64 string inside the JSON reply.
        /// </summary>
        public TaskResultDto<byte[]> ExcuteDownloadFileBytes(string versionName, string relativeFilePath, int readStart, long readLength)
        {
            TaskResultDto<byte[]> result = new TaskResultDto<byte[]>();
            try
            {
                VersionUpdateParamDto inVersionUpdateParamDto = new VersionUpdateParamDto(AppName, EnumTaskType.DownloadFile);
                inVersionUpdateParamDto.VersionName = versionName;
                inVersionUpdateParamDto.RelativeFilePath = relativeFilePath;
                inVersionUpdateParamDto.ReadStart = readStart;
                inVersionUpdateParamDto.ReadLength = readLength;
                result = ExcuteQuery<byte[]>(inVersionUpdateParamDto);
                return result;
            }
            catch (Exception ex)
            {
                VersionUpdateLogHelper.WriteLine("查询新版本异常" + ex.Message);
                result.Except("");
                return result;
            }
        }
        public TaskResultDto<List<string>> ExcuteQueryAppList()
        {
            TaskResultDto<List<string>> result = new TaskResultDto<List<string>>();
            try
            {
                // The current AppName is sent as well, even though the task asks for a list of
                // apps.
                VersionUpdateParamDto inVersionUpdateParamDto = new VersionUpdateParamDto(AppName, EnumTaskType.QueryAppList);
                result = ExcuteQuery<List<string>>(inVersionUpdateParamDto);
                return result;
            }
            catch (Exception ex)
            {
                VersionUpdateLogHelper.WriteLine("查询App列表异常" + ex.Message);
                result.Except("");
                return result;
            }
        }

    }
}
