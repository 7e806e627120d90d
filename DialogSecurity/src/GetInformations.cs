/*
 * Builds the machine-bound input for identification codes. WMI serial numbers of the motherboard
 * and processor are joined with the name, surname, email and city, with no separators.
 */
using System;
using System.Management;

namespace DialogSecurity
{
    public class GetInformations
    {
        public static string getUserInformationCode(string name, string surname, string email, string city)
        {
            // Without separators, different splits of the same text give the same string: name
            // "ab" with surname "c" equals name "a" with surname "bc".
            return  
                    getMotherboardID() +
                    getCpuID() +
                    name +
                    surname +
                    email +
                    city;
        }

        public static string getUserInformationCode(string idMotherboard, string idCpu, string idHardDisk, string name, string surname, string email, string city)
        {
            return
                    idMotherboard +
                    idCpu +
                    name +
                    surname +
                    email +
                    city;
        }

        private static string getComponentID(string hardwareComponent, string parameter)
        {
            // Queries every instance of the WMI class and keeps the property of the last instance
            // returned, or an empty string when there is none.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from " + hardwareComponent);
            ManagementObjectCollection managementObjectCollection = searcher.Get();
            string serialNumber = "";

            foreach (ManagementObject managementObject in managementObjectCollection)
            {
                // A null property casts to null, which the concatenation in getUserInformationCode
                // treats as empty.
                serialNumber = (string)managementObject[parameter];
            }

            return serialNumber;
        }

        private static string getMotherboardID()
        {
            return getComponentID("Win32_BaseBoard", "SerialNumber");
        }

        private static string getCpuID()
        {
            return getComponentID("Win32_processor", "ProcessorID");
        }

        private static string getHardDiskID()
        {
            return getComponentID("Win32_PhysicalMedia", "SerialNumber");
        }

        private static string getData()
        {
            // Year down to hundredths of a second, 16 digits in all.
            string data = DateTime.Now.ToString("yyyyMMddHHmmssff");

            return data;
        }
    }
}
