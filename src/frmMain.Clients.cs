/*
 * Builds the client tree panel, the birthday tab and the department, type and client commands,
 * then keeps the tree in step with MainHandle's change events. Each event handler re-enters itself
 * on the UI thread with Invoke and maps the operation kind to tree calls. Query for types clears
 * the tree and reloads it. Query for departments and clients adds to what is already shown. Add
 * and Update re-add items, Remove deletes them, and Clear empties the tree and re-adds the cached
 * client types. The commands act on the node Tag kept in _selectedTag and send edits to MainHandle
 * instead of changing the tree themselves.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DiectMaketing.Model;
using DiectMaketing.UserControls;
using Microsoft.VisualBasic;

namespace DiectMaketing
{
    /// <summary>
    /// 客户树、客户详细信息、客户查询与生日提醒
    /// </summary>
    partial class frmMain
    {
        UCSectorList ucSectorList;
        UCBirthday ucBirthday;
        /// <summary>
        /// 客户树上选中节点的 Tag（科室、类别或客户），点空白处为 null
        /// </summary>
        object _selectedTag;

        partial void InitClients()
        {
            ucSectorList = new UCSectorList();
            ucSectorList.Dock = DockStyle.Fill;
            // The selected node's Tag is recorded here, and every edit command below depends on
            // it.
            ucSectorList.AfterSelect += new TreeViewEventHandler(ucSectorList_AfterSelect);
            panelLeft.Controls.Add(ucSectorList);

            ucBirthday = new UCBirthday();
            // The birthday page raises SendSMS with the phone list passed as sender.
            ucBirthday.SendSMS += new EventHandler(ucBirthday_SendSMS);
            AddPage("生日提醒", ucBirthday);

            AddCommand("添加科室", new EventHandler(AddDepartment_Click));
            AddCommand("修改科室", new EventHandler(RenameDepartment_Click));
            AddCommand("删除科室", new EventHandler(DeleteDepartment_Click));
            AddCommand("添加类别", new EventHandler(AddClientType_Click));
            AddCommand("删除类别", new EventHandler(DeleteClientType_Click));
            AddCommand("添加客户", new EventHandler(AddClient_Click));
            AddCommand("删除客户", new EventHandler(DeleteClient_Click));
            AddCommand("查询客户", new EventHandler(SelectClient_Click));

            MainHandle.ClientTypeOperation += new ClientTypeOperationEventHandler(MainHandle_ClientTypeOperation);
            MainHandle.DepartmentKeyinOperation += new DepartmentKeyinOperationEventHandler(MainHandle_DepartmentKeyinOperation);
            MainHandle.ClientInfoOperation += new ClientInfoOperationEventHandler(MainHandle_ClientInfoOperation);
            // The handlers are removed when the form is disposed, so MainHandle stops calling into
            // a disposed form.
            Disposed += delegate
            {
                // A newly created delegate still removes the earlier one, because delegates
                // compare equal by target and method.
                MainHandle.ClientTypeOperation -= new ClientTypeOperationEventHandler(MainHandle_ClientTypeOperation);
                MainHandle.DepartmentKeyinOperation -= new DepartmentKeyinOperationEventHandler(MainHandle_DepartmentKeyinOperation);
                MainHandle.ClientInfoOperation -= new ClientInfoOperationEventHandler(MainHandle_ClientInfoOperation);
            };
        }

        void ucBirthday_SendSMS(object sender, EventArgs e)
        {
            // A null sender casts to null, and ShowSms then only switches tabs.
            ShowSms((List<string>)sender);
        }

        /// <summary>
        /// 选中科室时客户按科室挂在树上，选中类别时按类别
        /// </summary>
        void ucSectorList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A null e clears the selection, so commands that need a selection show their prompt.
            _selectedTag = e == null ? null : e.Node.Tag;
            // Any other tag, such as a client or null, leaves the previous AddUType unchanged.
            if (_selectedTag is DepartmentKeyin)
                ucSectorList.AddUType = UCSectorList.AddUserType.SECTOR;
            else if (_selectedTag is ClientType)
                ucSectorList.AddUType = UCSectorList.AddUserType.TYPE;
        }

        /// <summary>
        /// 清空客户树，剩下的客户类别重新挂上
        /// </summary>
        void ClearSectorList()
        {
            ucSectorList.Clear();
            // Only the types are restored, from MainHandle.ClientTypes, so departments and clients
            // stay off the tree until they are loaded again.
            foreach (ClientType type in MainHandle.ClientTypes.Values)
            {
                ucSectorList.AddType(type);
            }
        }

        void MainHandle_ClientTypeOperation(List<ClientType> model, OperationType type)
        {
            if (InvokeRequired)
            {
                // The event may be raised off the UI thread. Invoke runs this method again on the
                // UI thread and blocks the caller until the tree has been updated.
                Invoke((MethodInvoker)delegate { MainHandle_ClientTypeOperation(model, type); });
                return;
            }
            switch (type)
            {
                case OperationType.Query:
                    // A type query wipes the whole tree, so departments and clients loaded before
                    // it disappear.
                    ucSectorList.Clear();
                    ucSectorList.AddType(model);
                    break;
                case OperationType.Add:
                // Update reuses AddType for types that are already on the tree.
                case OperationType.Update:
                    foreach (ClientType m in model) ucSectorList.AddType(m);
                    break;
                case OperationType.Remove:
                    foreach (ClientType m in model) ucSectorList.DeleteType(m);
                    break;
                case OperationType.Clear:
                    ClearSectorList();
                    break;
            }
        }

        void MainHandle_DepartmentKeyinOperation(List<DepartmentKeyin> model, OperationType type)
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)delegate { MainHandle_DepartmentKeyinOperation(model, type); });
                return;
            }
            switch (type)
            {
                case OperationType.Query:
                    // Department and client query results are added without clearing the tree
                    // first.
                    ucSectorList.AddSector(model);
                    break;
                case OperationType.Add:
                case OperationType.Update:
                    foreach (DepartmentKeyin m in model) ucSectorList.AddSector(m);
                    break;
                case OperationType.Remove:
                    foreach (DepartmentKeyin m in model) ucSectorList.DeleteSector(m);
                    break;
                case OperationType.Clear:
                    ClearSectorList();
                    break;
            }
        }

        void MainHandle_ClientInfoOperation(List<ClientInfo> model, OperationType type)
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)delegate { MainHandle_ClientInfoOperation(model, type); });
                return;
            }
            switch (type)
            {
                case OperationType.Query:
                    ucSectorList.AddUser(model);
                    break;
                case OperationType.Add:
                case OperationType.Update:
                    foreach (ClientInfo m in model) ucSectorList.AddUser(m);
                    break;
                case OperationType.Remove:
                    foreach (ClientInfo m in model) ucSectorList.DeleteUser(m);
                    break;
                case OperationType.Clear:
                    ClearSectorList();
                    break;
            }
        }

        void AddDepartment_Click(object sender, EventArgs e)
        {
            // InputBox returns an empty string on cancel, so a cancelled prompt and an empty name
            // both add nothing.
            string name = Interaction.InputBox("科室名称：", "添加科室", "", -1, -1);
            if (name != string.Empty)
            {
                DepartmentKeyin sector = new DepartmentKeyin();
                sector.DepartmentName = name;
                DepartmentKeyin parent = _selectedTag as DepartmentKeyin;
                // With a department selected, the new department gets that department's id as its
                // superior. For example, selecting department 5 stores 5. Selecting a type, a
                // client or nothing stores 0.
                sector.SuperiorOrganization = parent == null ? 0 : parent.DepartmentID;
                MainHandle.AddDepartmentKeyin(sector);
            }
        }

        void RenameDepartment_Click(object sender, EventArgs e)
        {
            DepartmentKeyin sector = _selectedTag as DepartmentKeyin;
            if (sector == null)
            {
                MsgBox.Show("请在客户树中选择科室", "提示");
                return;
            }
            string name = Interaction.InputBox("科室名称：", "修改科室", sector.DepartmentName, -1, -1);
            if (name != string.Empty)
            {
                // This edits the selected node's Tag object itself, before MainHandle is asked to
                // save it.
                sector.DepartmentName = name;
                MainHandle.UpdateDepartmentKeyin(sector);
            }
        }

        void DeleteDepartment_Click(object sender, EventArgs e)
        {
            DepartmentKeyin sector = _selectedTag as DepartmentKeyin;
            if (sector == null)
            {
                MsgBox.Show("请在客户树中选择科室", "提示");
                return;
            }
            if (MsgBox.Show("是否确认删除科室" + sector.DepartmentName, "删除提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                MainHandle.RemoveDepartmentKeyin(sector);
            }
        }

        void AddClientType_Click(object sender, EventArgs e)
        {
            string name = Interaction.InputBox("类别名称：", "添加类别", "", -1, -1);
            if (name != string.Empty)
            {
                ClientType clientType = new ClientType();
                clientType.ClientTypeName = name;
                // New types always start with the colour name White.
                clientType.TypeColor = "White";
                MainHandle.AddClientType(clientType);
            }
        }

        void DeleteClientType_Click(object sender, EventArgs e)
        {
            ClientType clientType = _selectedTag as ClientType;
            if (clientType == null)
            {
                MsgBox.Show("请在客户树中选择类别", "提示");
                return;
            }
            if (MsgBox.Show("是否确认删除类别" + clientType.ClientTypeName, "删除提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                MainHandle.RemoveClientType(clientType);
            }
        }

        void AddClient_Click(object sender, EventArgs e)
        {
            using (frmUserInfo frm = new frmUserInfo())
            {
                // The dialog result is not checked here.
                frm.ShowDialog(this);
            }
        }

        void DeleteClient_Click(object sender, EventArgs e)
        {
            ClientInfo client = _selectedTag as ClientInfo;
            if (client == null)
            {
                MsgBox.Show("请在客户树中选择客户", "提示");
                return;
            }
            // The prompt warns that the client's follow-up records are deleted as well.
            if (MsgBox.Show("是否确认删除客户" + client.ClientName + "及其跟进记录", "删除提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                MainHandle.RemoveClientInfo(client);
            }
        }

        void SelectClient_Click(object sender, EventArgs e)
        {
            using (frmSelectClien frm = new frmSelectClien())
            {
                frm.ShowDialog(this);
            }
        }
    }
}
