/*
 * Reads and writes the save files under Application.persistentDataPath (a rooted name is taken as
 * it is). A file holds the type name of the saved object on its first line, then the object as
 * XML written by the DataContractSerializer, which keeps every field of a [Serializable] class,
 * arrays included. EncryptFile and DecryptFile do the same through AES with the key below.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class SaveLoad
{
	private static readonly byte[] key = Encoding.ASCII.GetBytes("Anagor-Pelrerel-SaveGame-Key-256");
	private static readonly byte[] iv = Encoding.ASCII.GetBytes("Anagor-IV-16byte");

	//return the saved object, or null if there is no such file
	public static object ReadSaveFile(string fileName)
	{
		string path = GetPath(fileName);
		if (!File.Exists(path))
		{
			return null;
		}
		return FromBytes(File.ReadAllBytes(path));
	}

	public static void WriteSaveFile(string fileName, object data)
	{
		File.WriteAllBytes(GetPath(fileName), ToBytes(data));
	}

	public static void EncryptFile(string fileName, object data)
	{
		byte[] plain = ToBytes(data);
		using (Aes aes = CreateAes())
		{
			using (ICryptoTransform enc = aes.CreateEncryptor())
			{
				File.WriteAllBytes(GetPath(fileName), enc.TransformFinalBlock(plain, 0, plain.Length));
			}
		}
	}

	//return the saved object, or null if there is no such file
	public static object DecryptFile(string fileName)
	{
		string path = GetPath(fileName);
		if (!File.Exists(path))
		{
			return null;
		}
		byte[] cipher = File.ReadAllBytes(path);
		using (Aes aes = CreateAes())
		{
			using (ICryptoTransform dec = aes.CreateDecryptor())
			{
				return FromBytes(dec.TransformFinalBlock(cipher, 0, cipher.Length));
			}
		}
	}

	public static void DeleteSaveFile(string fileName)
	{
		string path = GetPath(fileName);
		if (File.Exists(path))
		{
			File.Delete(path);
		}
	}

	private static string GetPath(string fileName)
	{
		string path = Path.IsPathRooted(fileName) ? fileName : Path.Combine(Application.persistentDataPath, fileName);
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		return path;
	}

	private static Aes CreateAes()
	{
		Aes aes = Aes.Create();
		aes.Key = key;
		aes.IV = iv;
		return aes;
	}

	//type name line, then the object as xml
	private static byte[] ToBytes(object data)
	{
		Type type = data.GetType();
		using (MemoryStream ms = new MemoryStream())
		{
			byte[] header = Encoding.UTF8.GetBytes(type.FullName + ", " + type.Assembly.GetName().Name + "\n");
			ms.Write(header, 0, header.Length);
			new DataContractSerializer(type).WriteObject(ms, data);
			return ms.ToArray();
		}
	}

	private static object FromBytes(byte[] bytes)
	{
		int end = Array.IndexOf(bytes, (byte)'\n');
		Type type = Type.GetType(Encoding.UTF8.GetString(bytes, 0, end), true);
		using (MemoryStream ms = new MemoryStream(bytes, end + 1, bytes.Length - end - 1))
		{
			return new DataContractSerializer(type).ReadObject(ms);
		}
	}
}
