using System.Collections.Generic;
using IntercomCommon;
using LanmeRia;
using Xunit;

namespace Intercom.Tests
{
    public class SharedTests
    {
        [Fact]
        public void AppConstantsGivesTheConstantsItsStaticConstructorSets()
        {
            AppConstants constants = new AppConstants();
            Assert.Equal("962", constants.GetConstant("URL_GUIDE"));
            Assert.Equal("1011", constants.GetConstant("URL_APP"));
            Assert.Equal(1058, constants.GetConstantInt("URL_LIC_SERVICE"));
            Assert.Equal(string.Empty, constants.GetConstant("NO_SUCH"));
            Assert.Equal(0, constants.GetConstantInt("NO_SUCH"));
        }
    }
}
