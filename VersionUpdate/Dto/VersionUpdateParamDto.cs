/*
 * Describes one request to the update server. The task type is chosen in the constructor, and the
 * optional fields are filled only for tasks that need them before the request is serialized to
 * JSON.
 */
namespace VersionUpdate.Dto
{
    public class VersionUpdateParamDto
    {
        public VersionUpdateParamDto(string appName, EnumTaskType taskType)
        {
            this.AppName = appName;
            this.TaskType = taskType;
        }
        public EnumTaskType TaskType { get; set; }

        public byte AddrUser { get; set; }//认证用户
        public string AppName { get; set; }
        public string VersionName { get; set; }
        public string RelativeFilePath { get; set; }
        /// <summary>
        /// ReadStart and ReadLength pick the byte range of the file named by VersionName and
        /// RelativeFilePath for DownloadFile.
        /// </summary>
        public int ReadStart { get; set; }
        public long ReadLength { get; set; }
    }

    public enum EnumTaskType
    {
        QueryVersionList = 0,
        DownloadFile = 1,
        CloseConnect = 2,
        QueryNewVersionCode = 3,
        QueryVersionFiles = 4,
        QueryAppList = 5,
        QueryVersionDescription = 6,
        QueryAppName = 7
    }
}
