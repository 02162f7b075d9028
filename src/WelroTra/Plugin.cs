/*
 * Registers a BepInEx plugin that applies this assembly's Harmony patches and adds a component
 * that logs once each expedition starts. A postfix on enemy melee damage runs only on the master.
 * When the hit leaves the enemy dead and the damage source resolves to a replicator, the postfix
 * finds the owning player's agent and heals that player by a tenth of maximum health, capped at
 * the maximum, then sends the new value.
 */
using BepInEx;
using BepInEx.Unity.IL2CPP;
using BepInEx.Logging;
using GTFO.API;
using HarmonyLib;
using Agents;
using Player;
using UnityEngine;
using SNetwork;
using System;

namespace WelroTra
{
    [BepInDependency("dev.gtfomodding.gtfo-api", BepInDependency.DependencyFlags.HardDependency)]
    [BepInPlugin("WelroTra", "WelroTra", "0.0.1")]
    public class Plugin : BasePlugin
    {
        public override void Load()
        {
            new Harmony("WelroTra").PatchAll();
            var c = AddComponent<WelroTra>();
            // Assigned before any expedition starts, so Log is set by the time Initialize runs.
            WelroTra.Log = this.Log;
            EventAPI.OnExpeditionStarted += c.Initialize;
        }
        public class WelroTra : MonoBehaviour
        {
            public static ManualLogSource Log;
            public void Initialize()
            {
                Log.LogInfo("velmelia plugin present");
            }
        }

        [HarmonyPatch]
        [HarmonyPatch(typeof(Dam_EnemyDamageBase), nameof(Dam_EnemyDamageBase.ReceiveMeleeDamage))]
        private class VelmeliaPatches
        {
            static void Postfix(Dam_EnemyDamageBase __instance, pFullDamageData data)
            {
                // Non-master machines skip this, so only the master computes and sends the heal.
                if(!SNet.IsMaster)
                {
                    return;
                }
                IReplicator rep;
                if (!__instance.Owner.Alive && data.source.pRep.TryGetID(out rep))
                {
                    var owningPlayer = rep.OwningPlayer.PlayerSlotIndex();
                    PlayerAgent player;

                    // If no agent exists for that slot, nothing is healed.
                    if (!PlayerManager.TryGetPlayerAgent(ref owningPlayer, out player)) {
                        return;
                    }

                    // With Health 20 and HealthMax 100 the result is 30; at 95 the cap gives 100.
                    float newHealth = (float)Math.Min(player.Damage.Health + player.Damage.HealthMax * 0.1, player.Damage.HealthMax);
                    var healthData = new pSetHealthData();
                    healthData.health.Set(newHealth, player.Damage.HealthMax);
                    if (player.Owner.IsLocal)
                    {
                        player.Damage.ReceiveSetHealth(healthData);
                    }
                    player.Damage.SendSetHealth(newHealth);
                }
            }
        }
    }
}
