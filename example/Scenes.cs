/*
 * Builds the two scenes in code and plays frames at a fixed 1/60 second. Register stores a factory
 * per scene in Engine.scenes, so it must run before Engine.Load asks for scene 1 or 2. Build makes
 * a host object with the script and allAds, then fills each public field whose type, or array
 * element type, is in kinds with new objects named after the field. Array lengths come from each
 * scene's dictionary. Scene 2 then adds indexinfo and HealthBarC and sets the tiger and mate
 * positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: the two scenes as the editor holds them, built in code, and frames played at
/// 60 a second. Each object is named after the script's field that holds it.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Only fields of these types, or arrays of them, are filled; any other public field keeps its
    /// default.
    /// </summary>
    static readonly Type[] kinds = { typeof(GameObject), typeof(Transform), typeof(Text), typeof(Image), typeof(Renderer), typeof(Texture2D) };

    public static void Register()
    {
        Engine.scenes[1] = () => Build<loading>(new Dictionary<string, int> { { "tips", 9 } });
        Engine.scenes[2] = () =>
        {
            gameplay g = Build<gameplay>(new Dictionary<string, int> { { "targettext", 37 }, { "Images", 14 }, { "Enemy", 39 },
                { "Animals", 17 }, { "Animalsinfo", 17 }, { "deadAnimal", 2 }, { "TigerForText", 1 }, { "texture", 1 },
                { "Tiger", 5 }, { "boundery", 3 } });
            g.gameObject.AddComponent<indexinfo>();
            // HealthBarC goes on the first tiger because the tests read its enabled flag there.
            g.Tiger[0].gameObject.AddComponent<HealthBarC>();
            g.tigerPos.position = new Vector3(10, 0, 0);
            g.TigerMate.transform.position = new Vector3(50, 0, 0);
            g.tigermatePos.position = new Vector3(0, 0, 100);
            g.TigerMate.SetActive(false);
            g.Leaves.SetActive(false);
        };
    }

    public static void Play(float seconds)
    {
        // The frame count is seconds times 60, rounded, so 1.1 s gives 66 frames and 0.005 s gives
        // none.
        for (int f = 0; f < Math.Round(seconds * 60); f++)
        {
            Engine.Frame(1 / 60f);
        }
    }

    static T Build<T>(Dictionary<string, int> lengths) where T : MonoBehaviour, new()
    {
        GameObject host = new GameObject(typeof(T).Name);
        T script = host.AddComponent<T>();
        host.AddComponent<allAds>();
        foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            // An array field is checked by its element type, so Tiger (Transform[]) qualifies like
            // a single Transform.
            Type t = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
            if (!kinds.Contains(t))
            {
                continue;
            }
            if (!f.FieldType.IsArray)
            {
                f.SetValue(script, Make(t, f.Name));
                continue;
            }
            // Every array field of the kinds needs an entry in lengths; a missing name throws
            // KeyNotFoundException.
            Array a = Array.CreateInstance(t, lengths[f.Name]);
            for (int i = 0; i < a.Length; i++)
            {
                // Elements are named like "Tiger[0]", so Report shows them by index.
                a.SetValue(Make(t, f.Name + "[" + i + "]"), i);
            }
            f.SetValue(script, a);
        }
        return script;
    }

    static object Make(Type t, string name)
    {
        // A Texture2D gets no GameObject; every other kind gets a new GameObject named for the
        // field.
        if (t == typeof(Texture2D))
        {
            return new Texture2D { name = name };
        }
        GameObject g = new GameObject(name);
        if (t == typeof(Text))
        {
            return g.AddComponent<Text>();
        }
        if (t == typeof(Image))
        {
            return g.AddComponent<Image>();
        }
        if (t == typeof(Renderer))
        {
            return g.AddComponent<Renderer>();
        }
        return t == typeof(Transform) ? g.transform : g;
    }
}
