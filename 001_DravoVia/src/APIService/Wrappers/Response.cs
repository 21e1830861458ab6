/*
 * Result envelope holding data, a success flag, errors and a message; the parameterless
 * constructor leaves Succeeded false and Errors null.
 */
namespace DravoVia.APIService.Wrappers
{
    public class Response<T>
    {
        public Response()
        {
        }

        public Response(T data)
        {
            Succeeded = true;
            Message = string.Empty;
            Errors = null;
            Data = data;
        }

        public T Data { get; set; }

        public bool Succeeded { get; set; }

        public string[] Errors { get; set; }

        public string Message { get; set; }
    }
}
