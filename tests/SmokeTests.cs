using Xunit;
namespace VELTEVAN.Tests { public class SmokeTests { [Fact] public void Runs() { Assert.True(true); } } }
