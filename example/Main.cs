// The host's part and no more: a GameObject with a program of three actions, their fields set as
// the Unity editor would set them, played for a few frames on the stand-in for Unity.
using System.Reflection;
using GameFlow;
using UnityEngine;

static class Example
{
    static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }

    static void Main()
    {
        GameObject go = new GameObject("Example");
        Program program = go.AddComponent<Program>();

        LogMessage greeting = go.AddComponent<LogMessage>();
        Set(greeting, "_message", "GameFlow runs on the stand-in.");
        LogMessage warning = go.AddComponent<LogMessage>();
        Set(warning, "_message", "This one is a warning.");
        Set(warning, "_messageType", LogMessage.MessageType.Warning);

        program.GetActions().Add(go.AddComponent<HelloWorld>());
        program.GetActions().Add(greeting);
        program.GetActions().Add(warning);

        Host.PlayFrames(3);
    }
}
