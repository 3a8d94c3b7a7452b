using Game;
using Xunit;
using Status = Game.MatchConnection.MatchConnectionStatus;

namespace Tests.DB
{
    public class MatchConnectionTests
    {
        [Fact]
        public void AConnectionIsActiveOnlyWhileStableUnstableOrCritical()
        {
            var connection = new MatchConnection("quick");
            Assert.False(connection.IsActive);
            foreach (var status in new[] { Status.Stable, Status.Unstable, Status.Critical })
            {
                connection.ConnectionStatus = status;
                Assert.True(connection.IsActive, status.ToString());
            }
            foreach (var status in new[] { Status.Connecting, Status.FailedToConnect, Status.ConnectionLost, Status.Reconnecting, Status.Cancelled })
            {
                connection.ConnectionStatus = status;
                Assert.False(connection.IsActive, status.ToString());
            }
        }
    }
}
