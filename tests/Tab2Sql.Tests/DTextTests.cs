using System.Collections.Generic;
using System.Data;
using DorbeRen;
using Xunit;

namespace Tab2Sql.Tests
{
    public class DTextTests
    {
        [Fact]
        public void LeftAndReplicateKeepToTheirBounds()
        {
            Assert.Equal("abc", DText.Left("abc", 10));
            Assert.Equal("ab", DText.Left("abc", 2));
            Assert.Equal(string.Empty, DText.Replicate(" ", -3));
            Assert.Equal("xyxy", DText.Replicate("xy", 2));
        }
    }
}
