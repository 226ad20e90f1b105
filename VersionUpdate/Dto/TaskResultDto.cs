/*
 * Carries a task outcome as a code, a typed payload and a message. A new result starts as Fail.
 * Error, Except and Success overwrite the code and message and return the same instance, so a call
 * can end with return result.Error(...).
 */
namespace VersionUpdate.Dto
{
    public class TaskResultDto<T>
    {
        public TaskResultDto()
        {
            Code = EnumTaskResultCode.Fail;
        }
        public EnumTaskResultCode Code { get; set; }
        public T Data { get; set; }
        public string Message { get; set; }
        public virtual TaskResultDto<T> Error(string message = "")
        {
            Code = EnumTaskResultCode.Fail;
            Message = message;
            return this;
        }
        public virtual TaskResultDto<T> Except(string message = "")
        {
            Code = EnumTaskResultCode.Except;
            Message = message;
            return this;
        }
        public TaskResultDto<T> Success(T data, string message = "")
        {
            Code = EnumTaskResultCode.Success;
            // Only Success writes Data. Error and Except leave any earlier Data in place.
            Data = data;
            Message = message;
            return this;
        }
    }

    /// <summary>
    /// These numeric values are what the JSON reply carries, so renumbering them changes how a
    /// received code is read.
    /// </summary>
    public enum EnumTaskResultCode
    {
        Success = 1,
        Fail = 0,
        Except = 2
    }



    public class VersionUpdateConfigDto
    {
        public string CurrentVersionCode { get; set; }//当前版本号
    }

}
