using Xunit;

public class BuildTests
{
	[Fact]
	public void GameAssemblyLoads()
	{
		Assert.Equal("Game", typeof(Thrift.Collections.THashSet<int>).Assembly.GetName().Name);
	}
}
