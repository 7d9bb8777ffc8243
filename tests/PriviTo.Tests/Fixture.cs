using System;
using System.IO;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PriviTo.Tests
{
    /// <summary>
    /// A fresh program folder for each test: the shipped Meters.bda and Record.bda and web/ copied
    /// into a new temporary folder, made the current directory as the program expects.
    /// </summary>
    static class Fixture
    {
        public static string Fresh()
        {
            string from = AppDomain.CurrentDomain.BaseDirectory;
            string dir = Path.Combine(Path.GetTempPath(), "privito-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "web"));
            File.Copy(Path.Combine(from, "Meters.bda"), Path.Combine(dir, "Meters.bda"));
            File.Copy(Path.Combine(from, "Record.bda"), Path.Combine(dir, "Record.bda"));
            Environment.CurrentDirectory = dir;
            return dir;
        }

        /// <summary>Calls a private handler the way its control's event would.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static)
                .Invoke(target, args);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }
    }
}
