using PublicMethods;
using Xunit;

namespace VIP_Manage.Tests
{
    public class PublicMethodsTests
    {
        [Fact]
        public void ContactNameGivesPinyinAndInitials()
        {
            TestEnv.Init();
            Assert.Equal("zhangsanTom2", PinYin.ConvertToPinYinAll("张三Tom2"));
            Assert.Equal("zsTom2", PinYin.ConvertToPinYinShort("张三Tom2"));
            // first and last level-1 characters, and a syllable written with v (ü)
            Assert.Equal("alvzuo", PinYin.ConvertToPinYinAll("啊吕座"));
        }
    }
}
