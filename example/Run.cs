/*
 * Loads the plugin, starts an expedition as host, lets a local player deal one 15-damage melee
 * hit, then prints whether the enemy survived and the player's health.
 */
#:project ../src/WelroTra.csproj
#:property PublishAot=false
using GTFO.API;
using Player;
using SNetwork;
using WelroTra;

new Plugin().Load();
EventAPI.StartExpedition();
SNet.IsMaster = true;
var player = new PlayerAgent { Owner = new SNet_Player { IsLocal = true }, Damage = new Dam_PlayerDamageBase { HealthMax = 100, Health = float.Parse(args[0]) } };
// Key 0 matches the default Slot of the player's owner.
PlayerManager.Players[0] = player;
var enemy = new Dam_EnemyDamageBase { Health = float.Parse(args[1]) };
enemy.ReceiveMeleeDamage(new pFullDamageData { source = new pAgent { pRep = new pReplicator { Replicator = player.Owner } }, damage = 15 });
Console.WriteLine($"enemy alive: {enemy.Owner.Alive}, health: {player.Damage.Health}");
