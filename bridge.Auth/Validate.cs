using System;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Security.Cryptography;

namespace bridge.Auth
{
    /// <summary>
    /// Call IsValid before reading the properties; until then they hold their defaults (null dates,
    /// zero days).
    /// </summary>
    public class Validate
    {
        private DateTime? _cdate;
        public DateTime? CreationDate
        {
            get
            {
                return _cdate;
            }
            private set
            {
                _cdate = value;
            }
        }

        private int __DaysLeft { get; set; }

        public int DaysLeft
        {
            get
            {
                return __DaysLeft;
            }
            private set
            {
                __DaysLeft = value;
            }
        }

        private DateTime? __ExpireDate { get; set; }

        public DateTime? ExpireDate
        {
            get
            {
                return __ExpireDate;
            }
            private set
            {
                __ExpireDate = value;
            }
        }

        // IsValid public function
        public bool IsValid(string LicenceKey, string AuthKey)
        {
            //Load assembly
            try
            {
                // Every exception from loading or reflection lands in the catch below, which
                // clears the outputs and reports false.
                Assembly gl = getSKgl();

                //Get type from assembly
                Type tobj = gl.GetType("SKGL.Validate");

                //Create instance
                dynamic ob = Activator.CreateInstance(tobj);

                //Set Authorisation Key
                ob.secretPhase = AuthKey;

                //Set Licence Key
                ob.Key = LicenceKey;

                // The result is dynamic, so "== true" also takes the false branch when IsValid is
                // false.
                if (ob.IsValid == true)
                {
                    // These three values are only set from the library when the key checks out.
                    CreationDate = ob.CreationDate;
                    DaysLeft = ob.DaysLeft;
                    ExpireDate = ob.ExpireDate;
                    return true;
                }
                else
                {
                    // On an invalid key the outputs are cleared, so stale dates from an earlier
                    // successful check are never kept.
                    CreationDate = null;
                    ExpireDate = null;
                    DaysLeft = 0;
                }
                return false;
            }
            catch (Exception ex)
            {
                CreationDate = null;
                ExpireDate = null;
                DaysLeft = 0;
                return false;
            }
        }

        /// <summary>
        /// Reads the SKGL library out of this assembly's embedded resources and loads it from the
        /// byte array, so no separate DLL file is needed at runtime. Any failure, including a
        /// missing resource, is rethrown to the caller.
        /// </summary>
        private static Assembly getSKgl()
        {
            //Settup of stream
            try
            {
                //Stream - send the location of the file.
                using (Stream reader = Assembly.GetCallingAssembly().GetManifestResourceStream("bridge.Auth.SKGL.dll"))
                {
                    //Buffer the file to a blank byte array -  reader.Length is the file.Length id is not guessable from w/o this lib.
                    //This will buffer the library from this Assembly.
                    byte[] buff = new byte[reader.Length];

                    //Read the library, setting the offset and buffer sizes.
                    reader.Read(buff, 0, buff.Length);

                    //Load the library to memory..
                    return Assembly.Load(buff);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
