/*
 * Contract for an update routine that takes an untyped argument and reports success as a bool.
 */
namespace DalnoTec.AutoUpdate.Interface
{
    /// <summary>
    /// 更新接口
    /// </summary>
    public interface IUpdate
    {
        bool DoUpdate(object param);
    }
}
