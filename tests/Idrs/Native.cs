using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Tests.Idrs
{
    /// <summary>
    /// Native memory laid out as the engine's document structures, filled field by field, and
    /// the wrappers' internal pointer constructors called over it (the tests build without
    /// unsafe code, so through reflection, an IntPtr standing for the pointer).
    /// </summary>
    sealed class Native : IDisposable
    {
        readonly List<IntPtr> blocks = new List<IntPtr>();

        public IntPtr Alloc<T>(int count = 1)
        {
            int size = Marshal.SizeOf(typeof(T)) * count;
            IntPtr p = Marshal.AllocHGlobal(size);
            for (int i = 0; i < size; i++) Marshal.WriteByte(p, i, 0);
            blocks.Add(p);
            return p;
        }

        public IntPtr Bytes(byte[] data)
        {
            IntPtr p = Marshal.AllocHGlobal(data.Length);
            Marshal.Copy(data, 0, p, data.Length);
            blocks.Add(p);
            return p;
        }

        public static IntPtr At<T>(IntPtr array, int index) => array + Marshal.SizeOf(typeof(T)) * index;

        static int Offset<T>(string field) => Marshal.OffsetOf(typeof(T), field).ToInt32();

        public static void Set<T>(IntPtr p, string field, int value) => Marshal.WriteInt32(p, Offset<T>(field), value);

        public static void Set<T>(IntPtr p, string field, IntPtr value) => Marshal.WriteIntPtr(p, Offset<T>(field), value);

        public static void Set<T>(IntPtr p, string field, params byte[] value) => Marshal.Copy(value, 0, p + Offset<T>(field), value.Length);

        /// <summary>An IDRS_RECT field: top, left, bottom, right.</summary>
        public static void Rect<T>(IntPtr p, string field, int top, int left, int bottom, int right)
        {
            int at = Offset<T>(field);
            foreach (int v in new[] { top, left, bottom, right }) { Marshal.WriteInt32(p, at, v); at += 4; }
        }

        /// <summary>Calls the wrapper's internal constructor that reads the native structure.</summary>
        public static TWrapper Wrap<TWrapper>(params object[] args)
        {
            foreach (ConstructorInfo c in typeof(TWrapper).GetConstructors(BindingFlags.Instance | BindingFlags.NonPublic))
                if (c.GetParameters().Length == args.Length && c.GetParameters()[0].ParameterType.IsPointer)
                    return (TWrapper)c.Invoke(args);
            throw new MissingMethodException(typeof(TWrapper).Name);
        }

        public void Dispose() => blocks.ForEach(Marshal.FreeHGlobal);
    }
}
