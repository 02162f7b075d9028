// Plain stand-ins for the mod loader, engine, game and modding API.
#pragma warning disable CS9113
namespace BepInEx
{
    public class BepInPlugin(string guid, string name, string version) : Attribute;
    public class BepInDependency(string guid, BepInDependency.DependencyFlags flags) : Attribute
    {
        public enum DependencyFlags { HardDependency }
    }
}
namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        public void LogInfo(object data) => Console.WriteLine(data);
    }
}
namespace BepInEx.Unity.IL2CPP
{
    public abstract class BasePlugin
    {
        public Logging.ManualLogSource Log = new();
        public abstract void Load();
        /// <summary>
        /// Unlike the BepInEx IL2CPP BasePlugin, which attaches the component to a Unity
        /// GameObject, this stub only constructs it, so Unity never calls into it.
        /// </summary>
        public T AddComponent<T>() where T : new() => new T();
    }
}
namespace UnityEngine
{
    public class MonoBehaviour;
}
namespace GTFO.API
{
    public static class EventAPI
    {
        public static event Action OnExpeditionStarted;
        public static void StartExpedition() => OnExpeditionStarted?.Invoke();
    }
}
namespace SNetwork
{
    public static class SNet
    {
        public static bool IsMaster;
    }
    public interface IReplicator
    {
        SNet_Player OwningPlayer { get; }
    }
    public class SNet_Player : IReplicator
    {
        public int Slot;
        public bool IsLocal;
        public SNet_Player OwningPlayer => this;
        public int PlayerSlotIndex() => Slot;
    }
    public struct pReplicator
    {
        public IReplicator Replicator;
        public bool TryGetID(out IReplicator rep) => (rep = Replicator) != null;
    }
}
namespace Agents
{
    public class Agent
    {
        public bool Alive = true;
    }
}
namespace Player
{
    public class PlayerAgent
    {
        public SNetwork.SNet_Player Owner;
        public Dam_PlayerDamageBase Damage;
    }
    public static class PlayerManager
    {
        public static Dictionary<int, PlayerAgent> Players = new();
        public static bool TryGetPlayerAgent(ref int slot, out PlayerAgent player) => Players.TryGetValue(slot, out player);
    }
}
public struct SFloat16
{
    public float Value;
    public void Set(float value, float max) => Value = value;
}
public struct pSetHealthData
{
    public SFloat16 health;
}
public struct pAgent
{
    public SNetwork.pReplicator pRep;
}
public struct pFullDamageData
{
    public pAgent source;
    public float damage;
}
public class Dam_EnemyDamageBase
{
    public Agents.Agent Owner = new();
    public float Health;
    public void ReceiveMeleeDamage(pFullDamageData data) => Owner.Alive = (Health -= data.damage) > 0;
}
public class Dam_PlayerDamageBase
{
    public float Health, HealthMax, Sent;
    public void ReceiveSetHealth(pSetHealthData data) => Health = data.health.Value;
    public void SendSetHealth(float health) => Sent = health;
}
