/*
 * Computes a 32-bit FNV-1a style hash of a string, and returns 0 for null.
 */
using System;

namespace A
{
    /*
       ----------------------------------------------------------------------------
          TNM
       ----------------------------------------------------------------------------
    */
    internal sealed class TNM
    {
        /*
          -------------------------------------------------------
             D
          -------------------------------------------------------
        */
        internal static UInt32 D (string value)
        {
            UInt32 hash;

            hash = default;

            if (value != null)
            {
                // Starts from the FNV offset basis, so an empty string hashes to 2166136261 rather
                // than 0.
                hash = 2166136261;
                for (var index = 0; index < value.Length; index++)
                {
                    // XORs in each whole UTF-16 char rather than its bytes, then multiplies by the
                    // FNV prime.
                    hash = (value[index] ^ hash) * 16777619;
                }
            }
            return (hash);
        }
    }
}
