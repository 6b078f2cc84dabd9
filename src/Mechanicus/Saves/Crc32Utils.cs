using UnityEngine;
using System;
using DamienG.Security.Cryptography;
using System.IO;

namespace Mechanicus.Saves
{
    /// <summary>
    /// Both overloads return lowercase hex without separators, so a hash of bytes in memory and a
    /// hash of the same bytes read back from disk compare equal as strings.
    /// </summary>
    public static class Crc32Utils
    {	
    	
        /// <summary>
        /// Get the Crc32 code
        /// </summary>
        /// <returns>Crc32 code or null if there is an error calculating</returns>
        /// <param name="bytes">Bytes to calculate the Crc32 from</param>
        public static string GetCrc32( byte[] bytes) 
        {
            Crc32 crc32 = new Crc32();
            string hash = String.Empty;
            
            try{
                byte[] hashByte = crc32.ComputeHash(bytes);
                
                // Turns "AB-CD-EF-01" into "abcdef01".
                hash = BitConverter.ToString(hashByte).Replace("-", string.Empty).ToLower();
            } catch(Exception)
            {
                // Any failure gives null rather than an empty string, so callers can tell an error
                // from a result.
                return null;
            }
            return hash;
        }
        
        /// <summary>
        /// Get the file Crc32 code
        /// </summary>
        /// <returns>Crc32 code or null if there is an error calculating checksum</returns>
        /// <param name="filePath">File path.</param>
        public static string GetCrc32( string filePath) 
        {
            Crc32 crc32 = new Crc32();
            String hash = String.Empty;
			
            try{
                // Opens an existing file only and throws if it is missing, which ends up as a null
                // result.
                using (FileStream fs = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                    foreach (byte b in crc32.ComputeHash(fs)) 
                {
                    hash += b.ToString("x2").ToLower();
                }
            } catch(Exception)
            {
                return null;
            }
            return hash;
        }
    }
}
