/*
 * Reads the AES password for AESencryption's parameterless constructor by running the
 * uspSMLicenseKey procedure on the connection string named after Security.GetCompanyName() and
 * reading its nvarchar(100) output parameter. An empty result throws, and the DbContext is
 * disposed on every path.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;

namespace braneTra.Common
{
    public class AESKey
    {
        public String GetKey()
        {
            DbContext context = null;

            try
            {
                string plainText = "";
                // When the company name is "Z" no query runs, so plainText stays empty and the
                // check below throws.
                if (Common.Security.GetCompanyName() != "Z")
                {
                    context = new DbContext(ConfigurationManager.ConnectionStrings[Common.Security.GetCompanyName()].ConnectionString);
                    SqlParameter output = new SqlParameter("plainText", SqlDbType.NVarChar, 100) { Direction = ParameterDirection.Output };
                    context.Database.ExecuteSqlCommand("uspSMLicenseKey @plainText output", output);
                    // A NULL output arrives as DBNull, whose ToString() is an empty string, so it
                    // is also rejected below.
                    plainText = output.Value.ToString();
                }

                if (plainText == "")
                {
                    throw new Exception("Key cannot be empty");
                }

                return plainText;


            }
            catch
            {
                throw;
            }
            finally
            {
                if (context != null)
                {
                    context.Dispose();
                }
            }
        }
    }
}
