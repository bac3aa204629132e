using System;
using System.IO;
using System.Management;
namespace App.Collections
{
    internal sealed partial class CipherHelper
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string QueryPrimaryIdentifier()
        {
            string result;
            try
            {
                string text = string.Empty;
                ManagementClass managementClass = new ManagementClass((string)GetResourceString(13702));
                ManagementObjectCollection managementObjectCollection = (ManagementObjectCollection)GetManagementInstances(managementClass);
                using (ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetCollectionEnumerator(managementObjectCollection))
                {
                    while (MoveNextItem(managementObjectEnumerator))
                    {
                        ManagementObject managementObject = (ManagementObject)GetCurrentObject(managementObjectEnumerator);
                        try
                        {
                            if (GetPropertyByName(GetProperties(managementObject), (string)GetResourceString(14452)) != null
                                && GetPropertyValue(GetPropertyByName(GetProperties(managementObject), (string)GetResourceString(14452))) != null
                                && StringEquals(text, string.Empty))
                            {
                                text = GetPropertyValue(GetPropertyByName(GetProperties(managementObject), (string)GetResourceString(14452))).ToString();
                                if (GetLength(text) != 0)
                                {
                                    break;
                                }
                                text = string.Empty;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                if (StringEquals(text, string.Empty))
                {
                    text = "";
                }
                result = text;
            }
            catch
            {
                result = "";
            }
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetCachedFirstValue()
        {
            if (!IsCancelled)
            {
                SaltValue = GetJtxValue();
                IsCancelled = true;
            }
            return (string)SaltValue;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string QuerySecondaryIdentifier()
        {
            string result;
            try
            {
                string text = string.Empty;
                ManagementClass managementClass = new ManagementClass((string)GetResourceString(13702));
                ManagementObjectCollection managementObjectCollection = (ManagementObjectCollection)GetManagementInstances(managementClass);
                using (ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetCollectionEnumerator(managementObjectCollection))
                {
                    while (MoveNextItem(managementObjectEnumerator))
                    {
                        ManagementObject managementObject = (ManagementObject)GetCurrentObject(managementObjectEnumerator);
                        try
                        {
                            if (StringEquals(text, string.Empty)
                                && GetPropertyByName(GetProperties(managementObject), (string)GetResourceString(13618)) != null
                                && GetPropertyValue(GetPropertyByName(GetProperties(managementObject), (string)GetResourceString(13618))) != null)
                            {
                                text = GetPropertyValue(GetPropertyByName(GetProperties(managementObject), (string)GetResourceString(13618))).ToString();
                                if (GetLength(text) != 0)
                                {
                                    break;
                                }
                                text = string.Empty;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                if (StringEquals(text, string.Empty))
                {
                    text = "";
                }
                result = text;
            }
            catch
            {
                result = "";
            }
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetCachedSecondValue()
        {
            if (!IsFinished)
            {
                ContentType = GetAxValue();
                IsFinished = true;
            }
            return (string)ContentType;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string QueryTertiaryIdentifier()
        {
            string result2;
            try
            {
                string result = string.Empty;
                ManagementClass managementClass = new ManagementClass((string)GetResourceString(13702));
                ManagementObjectCollection managementObjectCollection = (ManagementObjectCollection)GetManagementInstances(managementClass);
                using (ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetCollectionEnumerator(managementObjectCollection))
                {
                    while (MoveNextItem(managementObjectEnumerator))
                    {
                        ManagementObject managementObject = (ManagementObject)GetCurrentObject(managementObjectEnumerator);
                        try
                        {
                            if (StringEquals(result, string.Empty)
                                && GetPropertyByName(GetProperties(managementObject), (string)GetResourceString(14162)) != null
                                && GetPropertyValue(GetPropertyByName(GetProperties(managementObject), (string)GetResourceString(14162))) != null)
                            {
                                result = GetPropertyValue(GetPropertyByName(GetProperties(managementObject), (string)GetResourceString(14162))).ToString();
                                if (GetLength(result) != 0)
                                {
                                    break;
                                }
                                result = string.Empty;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                if (StringEquals(result, string.Empty))
                {
                    result = "";
                }
                result2 = result;
            }
            catch
            {
                result2 = "";
            }
            return result2;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DecryptingStream CollectHardwareRecords()
        {
            DecryptingStream result = new DecryptingStream();
            ManagementObjectCollection managementObjectCollection = null;
            LicenseRecord obj;
            ManagementObject managementObject;
            try
            {
                ManagementClass managementClass = new ManagementClass((string)GetResourceString(13582));
                managementObjectCollection = (ManagementObjectCollection)GetManagementInstances(managementClass);
                using (ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetCollectionEnumerator(managementObjectCollection))
                {
                    while (MoveNextItem(managementObjectEnumerator))
                    {
                        managementObject = (ManagementObject)GetCurrentObject(managementObjectEnumerator);
                        obj = new LicenseRecord((string)GetResourceString(13606));
                        if (GetPropertyValue(GetPropertyByName(GetProperties(managementObject), (string)GetResourceString(13618))) != null)
                        {
                            ApplySetting(obj, (string)GetResourceString(13618), GetPropertyValue(GetPropertyByName(GetProperties(managementObject), (string)GetResourceString(13618))).ToString(), "");
                        }
                        else
                        {
                            ApplySetting(obj, (string)GetResourceString(13618), "", "");
                        }
                        if (GetPropertyValue(GetPropertyByName(GetProperties(managementObject), (string)GetResourceString(13646))) != null)
                        {
                            ApplySetting(obj, (string)GetResourceString(13646), GetPropertyValue(GetPropertyByName(GetProperties(managementObject), (string)GetResourceString(13646))).ToString(), "");
                        }
                        else
                        {
                            ApplySetting(obj, (string)GetResourceString(13646), "", "");
                        }
                        if (GetPropertyValue(GetPropertyByName(GetProperties(managementObject), (string)GetResourceString(13664))) != null)
                        {
                            ApplySetting(obj, (string)GetResourceString(13664), GetPropertyValue(GetPropertyByName(GetProperties(managementObject), (string)GetResourceString(13664))).ToString(), "");
                        }
                        else
                        {
                            ApplySetting(obj, (string)GetResourceString(13664), "", "");
                        }
                        SubmitEntry(GetRecordValue(result), obj);
                        break;
                    }
                }
            }
            catch
            {
            }
            try
            {
                ManagementClass managementClass = new ManagementClass((string)GetResourceString(13702));
                managementObjectCollection = (ManagementObjectCollection)GetManagementInstances(managementClass);
                using (ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetCollectionEnumerator(managementObjectCollection))
                {
                    while (MoveNextItem(managementObjectEnumerator))
                    {
                        managementObject = (ManagementObject)GetCurrentObject(managementObjectEnumerator);
                        obj = new LicenseRecord((string)GetResourceString(13736));
                        if (GetPropertyValue(GetPropertyByName(GetProperties(managementObject), (string)GetResourceString(13618))) != null)
                        {
                            ApplySetting(obj, (string)GetResourceString(13618), GetPropertyValue(GetPropertyByName(GetProperties(managementObject), (string)GetResourceString(13618))).ToString(), "");
                        }
                        else
                        {
                            ApplySetting(obj, (string)GetResourceString(13618), "", "");
                        }
                        SubmitEntry(GetRecordValue(result), obj);
                        break;
                    }
                }
            }
            catch
            {
            }
            try
            {
                ManagementClass managementClass = new ManagementClass((string)GetResourceString(13750));
                managementObjectCollection = (ManagementObjectCollection)GetManagementInstances(managementClass);
                using (ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetCollectionEnumerator(managementObjectCollection))
                {
                    while (MoveNextItem(managementObjectEnumerator))
                    {
                        managementObject = (ManagementObject)GetCurrentObject(managementObjectEnumerator);
                        obj = new LicenseRecord((string)GetResourceString(13784));
                        if (GetPropertyValue(GetPropertyByName(GetProperties(managementObject), (string)GetResourceString(13618))) != null)
                        {
                            ApplySetting(obj, (string)GetResourceString(13618), GetPropertyValue(GetPropertyByName(GetProperties(managementObject), (string)GetResourceString(13618))).ToString(), "");
                        }
                        else
                        {
                            ApplySetting(obj, (string)GetResourceString(13618), "", "");
                        }
                        if (GetPropertyValue(GetPropertyByName(GetProperties(managementObject), (string)GetResourceString(13806))) != null)
                        {
                            ApplySetting(obj, (string)GetResourceString(13806), GetPropertyValue(GetPropertyByName(GetProperties(managementObject), (string)GetResourceString(13806))).ToString(), "");
                        }
                        else
                        {
                            ApplySetting(obj, (string)GetResourceString(13806), "", "");
                        }
                        if (GetPropertyValue(GetPropertyByName(GetProperties(managementObject), (string)GetResourceString(13818))) != null)
                        {
                            ApplySetting(obj, (string)GetResourceString(13818), GetPropertyValue(GetPropertyByName(GetProperties(managementObject), (string)GetResourceString(13818))).ToString(), "");
                        }
                        else
                        {
                            ApplySetting(obj, (string)GetResourceString(13818), "", "");
                        }
                        SubmitEntry(GetRecordValue(result), obj);
                        break;
                    }
                }
            }
            catch
            {
            }
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string ToHexString()
        {
            byte[] array = ExportWmiReport();
            string text = "";
            for (int i = 0; i < array.Length; i++)
            {
                text = (string)ConcatStrings(text, array[i].ToString((string)GetResourceString(14470)));
            }
            return text;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string EncodeDateToString(DateTime date)
        {
            byte[] array = new byte[4];
            array[0] = TextToByte(SubstringText(date.Year.ToString((string)GetResourceString(14478)), 0, 2));
            array[1] = TextToByte(SubstringText(date.Year.ToString((string)GetResourceString(14478)), 2, 2));
            array[2] = IntToByte(date.Month);
            array[3] = IntToByte(date.Day);
            return (string)DecompressBytesToString(array);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DateTime DecodeDate(object text)
        {
            byte[] array = new byte[GetLength(text) / 3];
            for (int i = 0; i < GetLength(text) / 3; i++)
            {
                array[i] = TextToByte(SubstringText(text, i * 3, 3));
            }
            using (MemoryStream memoryStream = new MemoryStream())
            {
                WriteStreamBlock(memoryStream, array, 0, array.Length);
                SetStreamPosition(memoryStream, 0L);
                CipherHelper obj = new CipherHelper();
                array = (byte[])DecryptFromStream(obj, memoryStream, true);
            }
            return new DateTime(ParseIntText(ConcatStrings(array[0].ToString((string)GetResourceString(14486)), array[1].ToString((string)GetResourceString(14486)))), (int)array[2], (int)array[3]);
        }
    }
}
