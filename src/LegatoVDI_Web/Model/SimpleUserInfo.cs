/*
 * Holds a user's identifiers, name parts, phone and password, all as strings.
 */
using System;
using System.Web;

namespace LegatoVDI_Web.Model
{
    public struct SimpleUserInfo
    {
        public String PolicyID;
        public String GroupID;
        public String FirstName;
        public String UserName;
        public String Upn;
        public String Phone;
        public String Password;
        /// <summary>
        /// The field name is spelled DispalyName, and any code that reads or writes it must use
        /// that exact spelling.
        /// </summary>
        public String DispalyName;
    }
}
