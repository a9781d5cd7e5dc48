using System;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;
using System.Collections.Generic;

namespace CyneNia
{
    /// <summary>
    /// Reads volume data through kernel32 GetVolumeInformation, and lists drives through DriveInfo.
    /// </summary>
    public class Dispositivo
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        static extern bool GetVolumeInformation(string Volume, StringBuilder VolumeName, UInt32 VolumeNameSize, out UInt32 SerialNumber, out UInt32 SerialNumberLength, out UInt32 flags, StringBuilder fs, UInt32 fs_size);
        /// <summary>
        /// Retorna o nome do Volume
        /// </summary>
        /// <param name="drive">Driver de Instalação</param>
        /// <returns>String</returns>
        public static string RetornarNomeVolume(string drive)
        {
            // The API needs a root path such as "D:\", so "D" and "D:" are expanded first.
            drive = ValidarDriver(drive);

            uint serialNum;
            uint serialNumLength;
            uint flags;
            StringBuilder volname = new StringBuilder(256);
            StringBuilder fstype = new StringBuilder(256);
            // Both buffers hold 256 characters, and the size passed holds one back. The return
            // value, the serial length and the flags are not used.
            bool ok = GetVolumeInformation(drive, volname, (uint)volname.Capacity - 1, out serialNum, out serialNumLength, out flags, fstype, (uint)fstype.Capacity - 1);

            return volname.ToString();
        }

        /// <summary>
        /// Retorna o Número de Série do Dispositivo
        /// </summary>
        /// <param name="drive">Driver de Instalação</param>
        /// <returns>String</returns>
        public static string RetornarNumeroSerie(string drive)
        {
            drive = ValidarDriver(drive);

            uint serialNum;
            uint serialNumLength;
            uint flags;
            StringBuilder volname = new StringBuilder(256);
            StringBuilder fstype = new StringBuilder(256);
            bool ok = GetVolumeInformation(drive, volname, (uint)volname.Capacity - 1, out serialNum, out serialNumLength, out flags, fstype, (uint)fstype.Capacity - 1);

            // The serial is returned as a decimal string. For example, 0x1234ABCD gives
            // "305441741".
            return System.Convert.ToString(serialNum);
        }

        /// <summary>
        /// Retorna o Driver do Dispositivo que está conectado 
        /// </summary>
        /// <returns>IList string</returns>
        public static IList<string> RetornarDriverDispositivoRemovivelConectado()
        {
            DriveInfo[] dispositivos = DriveInfo.GetDrives();

            IList<string> dispositivosConectados = new List<string>();

            foreach (DriveInfo p in dispositivos)
            {
                // Only drives that report DriveType.Removable are listed, by root name such as
                // "E:\".
                if (p.DriveType == DriveType.Removable)
                {
                    dispositivosConectados.Add(p.Name);
                }
            }
            return dispositivosConectados;
        }

        /// <summary>
        /// Retornar o Driver da pasta sendo DiverName \  Exemplo: D:\
        /// </summary>
        /// <param name="drive">Número do driver</param>
        /// <returns>String</returns>
        public static string ValidarDriver(string drive)
        {
            //A:\  C:\
            if (!drive.Contains(":")) drive = drive + ":\\";

            // "D" already received ":\" above. This line completes "D:" to "D:\". A null drive
            // throws NullReferenceException.
            if (!drive.Contains("\\")) drive = drive + "\\";

            return drive;
        }

    }
}
