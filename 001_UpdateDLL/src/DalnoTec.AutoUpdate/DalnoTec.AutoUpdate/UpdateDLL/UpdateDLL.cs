/*
 * Implements IUpdate with an update that ignores its argument and always returns true.
 */
using DalnoTec.AutoUpdate.Interface;

namespace DalnoTec.AutoUpdate.UpdateDLL
{
    public class UpdateDLL : IUpdate
    {
        public bool DoUpdate(object param)
        {
            return true;
        }
    }
}
