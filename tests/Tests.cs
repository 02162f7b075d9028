/*
 * Runs the plugin against the stubbed game: one test captures console output at expedition start,
 * and the other lands a 15-damage melee hit and checks the striker's local and sent health.
 */
#:package xunit.v3@3.2.2
#:project ../src/WelroTra.csproj
#:property PublishAot=false
using GTFO.API;
using Player;
using SNetwork;
using WelroTra;
using Xunit;

public class PluginTests
{
    static PluginTests() => new Plugin().Load();

    [Fact]
    public void ExpeditionStartLogsPresence()
    {
        var output = new StringWriter();
        // The stub logger writes to Console, so redirecting Console captures the plugin's message.
        Console.SetOut(output);
        EventAPI.StartExpedition();
        Assert.Contains("velmelia plugin present", output.ToString());
    }

    /// <summary>
    /// Columns are host, local striker, striker health, enemy health, expected local health and
    /// expected sent health. An enemy at 10 dies (10−15 ≤ 0) and lifts 20 to 30; 95 caps at
    /// HealthMax 100; an enemy at 30 survives, so Sent stays 0.
    /// </summary>
    [Theory]
    [InlineData(true, true, 20, 10, 30, 30)]
    [InlineData(true, true, 95, 10, 100, 100)]
    [InlineData(true, false, 20, 10, 20, 30)]
    [InlineData(true, true, 20, 30, 20, 0)]
    [InlineData(false, true, 20, 10, 20, 0)]
    public void MeleeKillHealsStriker(bool isMaster, bool isLocal, float health, float enemyHealth, float expectedHealth, float expectedSent)
    {
        SNet.IsMaster = isMaster;
        var player = new PlayerAgent { Owner = new SNet_Player { IsLocal = isLocal }, Damage = new Dam_PlayerDamageBase { HealthMax = 100, Health = health } };
        PlayerManager.Players[0] = player;
        var enemy = new Dam_EnemyDamageBase { Health = enemyHealth };
        enemy.ReceiveMeleeDamage(new pFullDamageData { source = new pAgent { pRep = new pReplicator { Replicator = player.Owner } }, damage = 15 });
        Assert.Equal(expectedHealth, player.Damage.Health);
        Assert.Equal(expectedSent, player.Damage.Sent);
    }
}
