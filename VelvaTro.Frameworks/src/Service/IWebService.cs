using System.Threading.Tasks;

namespace VelvaTro.Service
{
    /// <summary>
    /// JSON calls to the server; a path is relative to ServiceSettings.ApiUrl.
    /// </summary>
    public interface IWebService
    {
        Task<T> GetAsync<T>(string path);

        Task<T> PostAsync<T>(string path, object body);
    }
}
