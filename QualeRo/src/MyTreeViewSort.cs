/*
 * Orders TreeView nodes by the type of their Tag. Nodes tagged UnitData come before nodes tagged
 * DeviceData, and nodes of the same type are ordered by ascending id.
 */
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using Monitor;
using Model;


namespace QualeRo
{
    public class MyTreeViewSort : IComparer
    {
        public int Compare(object x, object y)
        {
            // The as casts give null for arguments that are not TreeNode, and reading Tag below
            // would then throw, so callers must pass TreeNode objects.
            TreeNode temX = x as TreeNode;
            TreeNode temY = y as TreeNode;

            if (temX.Tag is UnitData && temY.Tag is DeviceData)
            {
                return -1;
            }
            else if (temX.Tag is DeviceData && temY.Tag is UnitData)
            {
                return 1;
            }
            else if (temX.Tag is DeviceData && temY.Tag is DeviceData)
            {
                DeviceData temData0 = temX.Tag as DeviceData;
                DeviceData temData1 = temY.Tag as DeviceData;
                // Ids are compared rather than subtracted, so the result is only -1, 0 or 1. For
                // example, ids 7 and 3 give 1, which places the node with id 7 after the one with
                // id 3.
                if (temData0.id > temData1.id)
                    return 1;
                else if (temData0.id < temData1.id)
                    return -1;
                else
                    return 0;
            }
            else if (temX.Tag is UnitData && temY.Tag is UnitData)
            {
                UnitData temData0 = temX.Tag as UnitData;
                UnitData temData1 = temY.Tag as UnitData;
                if (temData0.id > temData1.id)
                    return 1;
                else if (temData0.id < temData1.id)
                    return -1;
                else
                    return 0;
            }
            else
            {
                // Any other pairing, such as a null Tag or another Tag type, counts as equal.
                return 0;
            }
        }
    }
}
