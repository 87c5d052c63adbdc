using System;
using Xunit;

namespace NorreVio.Classes.Tests
{
    public class RegistroTests
    {
        [Fact]
        public void SistemaDe64Bits()
        {
            Assert.Equal(Environment.Is64BitOperatingSystem, CVerifica64.EhOS64Bit());
        }
    }
}
