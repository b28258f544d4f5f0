/*
 * Serves policy group management: listing groups, adding one by name, renaming, changing one
 * property's value and deleting. Identifiers travel as strings straight to the service proxy held
 * by the controller. List and Add return the reply's table. Rename, value change and delete return
 * void and report failure only through the thrown exception.
 */
using System;
using System.Data;
using LegatoVDI_Web.Common;

namespace LegatoVDI_Web.Controller.WS_Controller
{
    /// <summary>
    /// Wraps the policy group web service; every reply is parsed as a GarverenDocument, and a
    /// non-null Message is turned into an exception.
    /// </summary>
    public class ADPolicyController
    {
        /// <summary>
        /// Built with the controller and used by all five methods.
        /// </summary>
        private WS_Policy.PolicyGroup policy = new WS_Policy.PolicyGroup();

        public DataTable GetPolicyList()
        {
            try
            {
                string res = policy.List();
                GarverenDocument Document = new GarverenDocument(res);
                if (Document.Message == null) return Document.Value;
                else
                {
                    Exception ex = new Exception(Document.Message);
                    throw ex;
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the reply's Value table rather than void, so the caller receives whatever the
        /// service sends back for the new group.
        /// </summary>
        public DataTable Add(string PolicyName)
        {
            try
            {
                string res = policy.Add(PolicyName);
                GarverenDocument Document = new GarverenDocument(res);
                if (Document.Message == null) return Document.Value;
                else
                {
                    Exception ex = new Exception(Document.Message);
                    throw ex;
                }
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Renames by ID; a non-null Message in the reply is raised as an exception.
        /// </summary>
        public void ModifyName(string pGPID, string pName)
        {
            try
            {
                string res = policy.ModifyName(pGPID, pName);
                GarverenDocument document = new GarverenDocument(res);
                if (document.Message != null)
                {
                    Exception ex = new Exception(document.Message);
                    throw ex;
                }
            }
            catch (Exception ex)
            { throw ex; }
        }
        /// <summary>
        /// One call changes a single property, named by the string pPropertyName, to the integer
        /// pValue; setting several properties takes several calls, and each can fail on its own.
        /// </summary>
        public void ModifyValue(string pID, string pPropertyName, int pValue)
        {
            try
            {
                string res = policy.ModifyValue(pID, pPropertyName, pValue);
                GarverenDocument document = new GarverenDocument(res);
                if (document.Message != null)
                {
                    Exception ex = new Exception(document.Message);
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void Delete(string pID)
        {
            try
            {
                string res = policy.Delete(pID);
                GarverenDocument document = new GarverenDocument(res);
                if (document.Message != null)
                {
                    Exception ex = new Exception(document.Message);
                    throw ex;
                }
            }
            catch (Exception ex)
            { throw ex; }
        }
    }
}
