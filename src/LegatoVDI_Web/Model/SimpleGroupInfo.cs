/*
 * Holds the three string values that identify a group's name, policy and parent group.
 */
using System;
using System.Web;

namespace LegatoVDI_Web.Model
{
    public struct SimpleGroupInfo
    {
        public String PolicyID;
        public String ParentGroupID;
        public String GroupName;
    }
}
