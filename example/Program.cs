/*
 * Runs one of two jobs picked by the first argument. The load job builds the managers from a class
 * JSON file, turns a save JSON file into a role and prints it as indented JSON. The play job runs
 * one Animator state through AnimationHelper, stepping 60 frames a second through FrameLoop until
 * its callback reports the end.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using UnityEngine;
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.Data.Class;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Storage;

namespace RensaNix.CatRun.Example
{
    /// <summary>
    /// The start: does Unity's part (assets, GameObjects, components, frames), then runs a job.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Any other argument count or first word falls through to the usage text and exit code
            // 2.
            if (args.Length == 3 && args[0] == "load")
            {
                Load(args[1], args[2]);
                return 0;
            }

            if (args.Length == 3 && args[0] == "play")
            {
                // Parsing with the invariant culture reads "0.5" the same under every machine
                // locale; a malformed number throws instead of reaching the usage text.
                Play(args[1], float.Parse(args[2], CultureInfo.InvariantCulture));
                return 0;
            }

            Console.Error.WriteLine("usage: load CLASSES.json SAVE.json | play STATE SECONDS");
            return 2;
        }

        private static void Load(string classesPath, string savePath)
        {
            var container = ScriptableObject.CreateInstance<ClassDataContainer>();
            container.Datas = JsonConvert.DeserializeObject<List<ClassData>>(File.ReadAllText(classesPath));

            var managers = new GameObject("Managers");
            // The object stays inactive while its components go on, so DataManager's Awake, which
            // builds its Id cache from ClassDataContainer, waits for the container assigned on the
            // next line; activating then wakes both components in the order they were added.
            managers.SetActive(false);
            managers.AddComponent<DataManager>().ClassDataContainer = container;
            managers.AddComponent<AbilityManager>();
            managers.SetActive(true);

            var save = JsonConvert.DeserializeObject<ArchiveRoleData>(File.ReadAllText(savePath));
            var role = save.CastToRoleState();
            Console.WriteLine(JsonConvert.SerializeObject(role, Formatting.Indented, new StringEnumConverter()));
        }

        private static void Play(string state, float seconds)
        {
            var gameObject = new GameObject("Role");
            gameObject.AddComponent<AnimationHelper>();
            var animator = gameObject.AddComponent<Animator>();
            animator.States[state] = seconds;

            const float frameTime = 1f / 60f;
            var time = 0f;
            var finished = false;
            AnimationHelper.Instance.PlayAnimation(animator, state, () =>
            {
                Console.WriteLine($"{state} finished at {time.ToString("0.###", CultureInfo.InvariantCulture)} s");
                finished = true;
            });
            while (!finished)
            {
                time += frameTime;
                FrameLoop.Advance(frameTime);
            }
        }
    }
}
