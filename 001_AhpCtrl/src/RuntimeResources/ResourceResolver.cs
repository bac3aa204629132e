using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using RuntimeMetadata;

namespace RuntimeResources
{
   internal partial class ResourceResolver
   {
		public enum SizeKind
		{
			Compressed = 2,
			Decompressed = 3
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static String[] GetManifestResourceNames(Object assembly)
		{
			if ((Assembly)assembly == MetadataTokens.GetTypeFromHandle(MetadataTokens.GetTypeHandle(33554664)).Assembly)
			{
				if (!resourcesLoaded)
				{
					eHLu8qA1ka();
				}
				var names = new List<String>();
				names.AddRange(((Assembly)assembly).GetManifestResourceNames());
				names.AddRange(((Assembly)resourceAssembly).GetManifestResourceNames());
				return names.ToArray();
			}
			return ((Assembly)assembly).GetManifestResourceNames();
			}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Assembly OnResourceResolve(Object sender, Object args)
		{
			if (!resourcesLoaded)
			{
				eHLu8qA1ka();
			}
			var resourceName = ((ResolveEventArgs)args).Name;
			for (Int32 i = 0; i < ((Array)resourceNames).Length; i++)
			{
				if ((String)((Object[])resourceNames)[i] == resourceName)
				{
				return (Assembly)resourceAssembly;
				}
			}
			return null;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResourceResolver()
		{
			AppDomain.CurrentDomain.ResourceResolve += new ResolveEventHandler(OnResourceResolve);
		}
		private static Object resourceNames = new String[0];
		private static Object resourceAssembly = null;
		private static Boolean resourcesLoaded = false;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
			if (!initialized)
			{
				initialized = true;
				new ResourceResolver();
			}
		}
		
		private static Boolean initialized = false;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetResourceStream(Object assembly, Object name)
		{
			return ((Assembly)assembly).GetManifestResourceStream((String)name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetBaseStream(Object reader)
		{
			return ((BinaryReader)reader).BaseStream;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPosition(Object stream, Int64 position)
		{
			((Stream)stream).Position = position;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Int64 GetLength(Object stream)
		{
			return ((Stream)stream).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object ReadBytes(Object reader, Int32 count)
		{
			return ((BinaryReader)reader).ReadBytes(count);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object Decompress(Object data)
		{
			return Codec.Decompress(data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object InvokeConversion(Object data)
		{
			return Codec.InvokeConversion(data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetResourceNames(Object assembly)
		{
			return ((Assembly)assembly).GetManifestResourceNames();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Boolean ReturnTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Boolean ReturnFalse()
		{
			return false;
		}

	internal partial class Codec
	{
		[MethodImpl(MethodImplOptions.NoInlining) ]
		private unsafe static UInt32 ReadUInt32(void* source, UInt32 count)
		{
			var value = 0U;
			if (BitConverter.IsLittleEndian)
			{
				value = *(UInt32*)source;
			}
			else
			{
				var bytes = (Byte*)source;
				switch (count)
				{
				case 1:
					value = *bytes;
					break;
				case 2:
					value = (UInt32)bytes[0] | (UInt32)bytes[1] << 8;
					break;
				case 3:
					value = (UInt32)bytes[0] | (UInt32)bytes[1] << 8 | (UInt32)bytes[2] << 16;
					break;
				case 4:
					value = (UInt32)bytes[0] | (UInt32)bytes[1] << 8 | (UInt32)bytes[2] << 16 | (UInt32)bytes[3] << 24;
					break;
				}
			}
			return value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private unsafe static void WriteUInt32(UInt32 value, void* destination, UInt32 count)
		{
			if (BitConverter.IsLittleEndian)
			{
				switch (count)
				{
				case 1:
					*(Byte*)destination = (Byte)value;
					return;
				case 2:
				case 3:
				case 4:
					*(Int32*)destination = (Int32)value;
					return;
				default:
					return;
				}
			}
			var bytes = (Byte*)destination;
			switch (count)
			{
			case 1:
				bytes[0] = (Byte)value;
				return;
			case 2:
				bytes[0] = (Byte)value;
				bytes[1] = (Byte)(value >> 8);
				return;
			case 3:
				bytes[0] = (Byte)value;
				bytes[1] = (Byte)(value >> 8);
				bytes[2] = (Byte)(value >> 16);
				return;
			case 4:
				bytes[0] = (Byte)value;
				bytes[1] = (Byte)(value >> 8);
				bytes[2] = (Byte)(value >> 16);
				bytes[3] = (Byte)(value >> 24);
				return;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private unsafe static Boolean BytesEqual(void* first, void* second, UInt32 count)
		{
			var equal = true;
			{
				var index = 0U;
				while (equal && index < count)
				{
					equal = ((Byte*)first)[index] == ((Byte*)second)[index];
					index++;
				}
				return equal;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private unsafe static Boolean MatchesAscii(void* data, Object text)
		{
			var textBytes = (Byte[])GetBytes(GetAsciiEncoding(), text);
			fixed (Byte* textPointer = textBytes)
			{
				var matches = BytesEqual(data, textPointer, (UInt32)textBytes.Length);
				return matches;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private unsafe static void Fill(void* destination, Byte value, UInt32 count)
		{
			{
				var index = 0U;
				while (index < count)
				{
					((Byte*)destination)[index] = value;
					index++;
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private unsafe static void Copy(void* destination, void* source, UInt32 count)
		{
			{
				var index = 0U;
				while (index < count)
				{
					((Byte*)destination)[index] = ((Byte*)source)[index];
					index++;
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private unsafe static void CopyAscii(void* destination, Object text)
		{
			var textBytes = (Byte[])GetBytes(GetAsciiEncoding(), text);
			fixed (Byte* textPointer = textBytes)
			{
				Copy(destination, textPointer, (UInt32)textBytes.Length);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private unsafe static void CopyFast(Byte* destination, Byte* source, UInt32 count)
		{
			{
				Byte* end;
				if (BitConverter.IsLittleEndian)
				{
					if (count < 5U)
					{
						*(Int32*)destination = *(Int32*)source;
						return;
					}
					end = destination + (Int32)count;
					while (destination < end)
					{
						*(Int32*)destination = *(Int32*)source;
						destination = destination + 4;
						source = source + 4;
					}
					return;
				}
				if (count > 8U && source + (Int32)count < destination)
				{
					Copy(destination, source, count);
					return;
				}
				end = destination + (Int32)count;
				while (destination < end)
				{
					*destination = *source;
					destination++;
					source++;
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private unsafe static UInt32 GetCompressedSize(Object data)
		{
			return GetSize(data, 0U, SizeKind.Compressed);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe static UInt32 GetDecompressedSize(Object data, UInt32 offset)
		{
			return GetSize(data, offset, SizeKind.Decompressed);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private unsafe static Byte[] ReadFile(Object path)
		{
			Byte[] content = null;
			var stream = (FileStream)OpenFile(path, FileMode.Open, FileAccess.Read, FileShare.Read);
			try
			{
				content = new Byte[GetStreamLength(stream)];
				ReadStream(stream, content, 0, content.Length);
			}
			finally
			{
				CloseStream(stream);
			}
			return content;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe static Byte[] CompressFile(Object path)
		{
			var content = (Byte[])ReadFileBytes(path);
			return (Byte[])CompressBytes(content);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe static Byte[] DecompressFile(Object path)
		{
			var content = (Byte[])ReadFileBytes(path);
			return (Byte[])DecompressBytes(content);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe static Byte[] Compress(Object data)
		{
			return (Byte[])CompressRangeBytes(data, 0U, ToUInt32(((Array)data).Length));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe static Byte[] Decompress(Object data)
		{
			return (Byte[])DecompressAtBytes(data, 0U);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal unsafe static Object InvokeConversion(Object data)
		{
			var targetType = GetTypeFromHandle(GetTypeHandle(16777839));
			var methodName = GetString(127112);
			var parameterTypes = new Type[1];
			parameterTypes[0] = GetTypeFromHandle(typeof(Byte[]).TypeHandle);
			var method = targetType.GetMethod((String)methodName, parameterTypes);
			var arguments = new Object[1];
			arguments[0] = data;
			return InvokeMethod(method, null, arguments);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe static Byte[] CompressRange(Object data, UInt32 offset, UInt32 length)
		{
			var buffer = new Byte[length + 36000U];
			var size = CompressInto(data, offset, buffer, length);
			var result = new Byte[size];
			{
				var index = 0U;
				while (index < size)
				{
					result[index] = buffer[index];
					index++;
				}
				return result;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe static Byte[] DecompressAt(Object data, UInt32 offset)
		{
			var size = GetDecompressedSizeAt(data, offset);
			Byte[] result = null;
			if (size != 0U)
			{
				result = new Byte[size];
				DecompressInto(data, offset, result);
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Codec()
		{
			TouchStartup();
			s5SsO8JBDo6yo8spYpNf(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetAsciiEncoding()
		{
			return Encoding.ASCII;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetBytes(Object encoding, Object text)
		{
			return ((Encoding)encoding).GetBytes((String)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetString(Int32 id)
		{
			return UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static UInt32 GetSize(Object data, UInt32 offset, ResourceResolver.SizeKind kind)
		{
			return M2luRwSWP9(data, offset, kind);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static UInt32 GetCompressedSizeOf(Object data)
		{
			return GetCompressedSize(data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeArray(Object array, RuntimeFieldHandle field)
		{
			RuntimeHelpers.InitializeArray((Array)array, field);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object OpenFile(Object path, FileMode mode, FileAccess access, FileShare share)
		{
			return File.Open((String)path, mode, access, share);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Int64 GetStreamLength(Object stream)
		{
			return ((Stream)stream).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Int32 ReadStream(Object stream, Object buffer, Int32 offset, Int32 count)
		{
			return ((Stream)stream).Read((Byte[])buffer, offset, count);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseStream(Object stream)
		{
			((Stream)stream).Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object ReadFileBytes(Object path)
		{
			return ReadFile(path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object CompressBytes(Object data)
		{
			return Compress(data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object DecompressBytes(Object data)
		{
			return Decompress(data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static UInt32 ToUInt32(Int32 value)
		{
			return Convert.ToUInt32(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object CompressRangeBytes(Object data, UInt32 offset, UInt32 length)
		{
			return CompressRange(data, offset, length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object DecompressAtBytes(Object data, UInt32 offset)
		{
			return DecompressAt(data, offset);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle GetTypeHandle(Int32 token)
		{
			return MetadataTokens.GetTypeHandle(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object InvokeMethod(Object method, Object target, Object arguments)
		{
			return ((MethodBase)method).Invoke(target, (Object[])arguments);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static UInt32 CompressInto(Object data, UInt32 offset, Object buffer, UInt32 length)
		{
			return V9puXMu17g(data, offset, buffer, length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static UInt32 GetDecompressedSizeAt(Object data, UInt32 offset)
		{
			return GetDecompressedSize(data, offset);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static UInt32 DecompressInto(Object data, UInt32 offset, Object buffer)
		{
			return uGbusLOs5i(data, offset, buffer);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void TouchStartup()
		{
			RuntimeStartup.StartupHook.Touch();
		}
	}
   }
}
