using DalnoTec.AutoUpdate.Interface;
using DalnoTec.AutoUpdate.UpdateDLL;
using Xunit;
namespace BackEnd.Tests
{
    public class AutoUpdateTests
    {
        [Fact]
        public void UpdateDllDoesTheUpdate()
        {
            IUpdate update = new UpdateDLL();
            Assert.True(update.DoUpdate(new[] { "apple" }));
        }
    }
}
