using MelreRo.FenneVex.Domain.Enum;

namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// What a service hands back: the outcome, a message for the user and the data.
    /// </summary>
    public class ResultModel<T>
    {
        public ResultCode Result { get; set; }
        public string Message { get; set; }
        public T Data { get; set; }

        public static ResultModel<T> Success(T data, string message = "")
        {
            return new ResultModel<T>() { Result = ResultCode.Success, Data = data, Message = message };
        }

        public static ResultModel<T> Error(string message)
        {
            return new ResultModel<T>() { Result = ResultCode.Error, Message = message };
        }
    }
}
