/*
 * Shows a tree that is built either from a department hierarchy or from client types as root
 * nodes, with client nodes hung beneath them. Public Add/Delete methods change the nodes and keep
 * id-to-node dictionaries in step, so later updates find existing nodes instead of adding
 * duplicates. Adding a department switches the grouping mode to SECTOR and adding a type switches
 * it to TYPE; client placement reads that mode. Bulk client loading groups clients on a worker
 * thread and then attaches them on the UI thread through Invoke. Selecting a node starts a
 * background client query and raises selection events for the host.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using DiectMaketing.Model;
using DiectMaketing.PL;
using DiectMaketing.Common;

namespace DiectMaketing.UserControls
{
    public class UCSectorList : UserControl
    {
        private IContainer components = null;
        private TreeView tvwSectorList;

        /// <summary>
        /// Department id to its tree node; lets a child department attach under its parent and lets
        /// clients find their department node.
        /// </summary>
        private SDictionary<int, TreeNode> _sectorIndex;
        /// <summary>
        /// Client type id to its root tree node.
        /// </summary>
        private SDictionary<int, TreeNode> _typeIndex;
        /// <summary>
        /// Client id to the node that currently shows that client.
        /// </summary>
        private SDictionary<int, TreeNode> _userIndex;
        private SDictionary<int, ClientInfo> _clients;
        /// <summary>
        /// Client list handed from AddUser(List) to the worker thread that groups it.
        /// </summary>
        private List<ClientInfo> _tmpclients;
        private AddUserType _addUserType;

        /// <summary>
        /// Worker-thread result: department id or type id (by mode) mapped to client nodes built
        /// only to carry each ClientInfo in their Tag.
        /// </summary>
        private SDictionary<int, List<TreeNode>> _nodes = new SDictionary<int, List<TreeNode>>();

        public UCSectorList()
        {
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// Called once from the constructor, so every dictionary exists before any public method
        /// runs.
        /// </summary>
        private void Initialize()
        {
            _sectorIndex = new SDictionary<int, TreeNode>();
            _typeIndex = new SDictionary<int, TreeNode>();
            _userIndex = new SDictionary<int, TreeNode>();
            _clients = new SDictionary<int, ClientInfo>();
        }

        internal void AddType(ClientType type)
        {
            addType(type);
        }

        /// <summary>
        /// Each type goes through AddType, which adds its node to the tree and index. getTypeNode
        /// then builds a second node and overwrites the index entry. The Invoke below clears the
        /// tree and shows only those second nodes, so tree and _typeIndex end up agreeing.
        /// </summary>
        internal void AddType(List<ClientType> types)
        {
            List<TreeNode> items = new List<TreeNode>();
            foreach (var t in types)
            {
                AddType(t);
                items.Add(getTypeNode(t));
            }

            // With an empty list the tree is not cleared.
            if (items.Count > 0)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    tvwSectorList.BeginUpdate();
                    tvwSectorList.Nodes.Clear();
                    tvwSectorList.Nodes.AddRange(items.ToArray());
                    tvwSectorList.EndUpdate();
                }));
            }
        }

        /// <summary>
        /// TreeNode.Remove also removes the node's child nodes from the tree.
        /// </summary>
        internal void DeleteType(ClientType type)
        {
            if (_typeIndex.ContainsKey(type.ClientTypeID))
            {
                _typeIndex[type.ClientTypeID].Remove();
                _typeIndex.Remove(type.ClientTypeID);
            }
        }

        internal void AddSector(DepartmentKeyin sector)
        {
            tvwSectorList.BeginUpdate();
            addSector(sector);
            tvwSectorList.EndUpdate();
        }

        internal void DeleteSector(DepartmentKeyin sector)
        {
            if (_sectorIndex.ContainsKey(sector.DepartmentID))
            {
                _sectorIndex[sector.DepartmentID].Remove();
                _sectorIndex.Remove(sector.DepartmentID);
            }
        }

        internal void DeleteUser(ClientInfo client)
        {
            if (_userIndex.ContainsKey(client.ClientID))
            {
                _userIndex[client.ClientID].Remove();
                _userIndex.Remove(client.ClientID);
            }
        }

        /// <summary>
        /// Starts from parent id 0, so top-level departments are those whose SuperiorOrganization
        /// is 0.
        /// </summary>
        internal void AddSector(List<DepartmentKeyin> sectors)
        {
            tvwSectorList.BeginUpdate();
            AddSector(sectors, 0);
            tvwSectorList.EndUpdate();
        }

        internal void AddUser(ClientInfo client)
        {
            addUser(client);
        }

        /// <summary>
        /// The list is stored in a field because the thread entry point takes no arguments; an
        /// empty list changes nothing.
        /// </summary>
        internal void AddUser(List<ClientInfo> clients)
        {
            if (clients.Count > 0)
            {
                _tmpclients = clients;
                new Thread(AddUser).Start(); 
            }
         }

        /// <summary>
        /// Resets indexes, tree and pending list; the grouping mode and _nodes keep their values.
        /// </summary>
        internal void Clear()
        {
            _sectorIndex.Clear();
            _typeIndex.Clear();
            _userIndex.Clear();
            _clients.Clear();
            tvwSectorList.Nodes.Clear();
            _tmpclients = null;
        }

        internal List<DepartmentKeyin> GetNodeDepartment(List<DepartmentKeyin> sectors, int superiorOrganization)
        {
            return sectors.FindAll(d => d.SuperiorOrganization == superiorOrganization);
        }

        private void tvwSectorList_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (AfterExpand != null)
            {
                AfterExpand(sender, e);
            }
        }

        private void tvwSectorList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (AfterSelect != null)
            {
                AfterSelect(sender, e);
            }
            // Exact type match, so a subclass of DepartmentKeyin or ClientType takes neither
            // branch. A department with id 12 gives the filter "[DepartmentID]=12".
            if (e.Node.Tag.GetType().Equals(typeof(DepartmentKeyin)))
            {
                DepartmentKeyin dep = e.Node.Tag as DepartmentKeyin;

                string where = string.Format("[DepartmentID]={0}", dep.DepartmentID);
                new Thread(() =>
                {
                    MainHandle.QueryClientInfo(where);
                }).Start();
            }
            else if (e.Node.Tag.GetType().Equals(typeof(ClientType)))
            {
                ClientType type = e.Node.Tag as ClientType;

                string where = string.Format("[ClientTypeID]={0}", type.ClientTypeID);
                new Thread(() =>
                {
                    MainHandle.QueryClientInfo(where);
                }).Start();
            }

            // Client type nodes start a query above but raise neither selection event here.
            if (e.Node.Tag != null)
            {
                if (SelectSectorChanged != null || SelectClientChanged != null)
                {
                    if (e.Node.Tag.GetType().Equals(typeof(DepartmentKeyin)))
                    {
                        OnSelectSectorChanged(e.Node.Tag as DepartmentKeyin);
                    }
                    else if (e.Node.Tag.GetType().Equals(typeof(ClientInfo)))
                    {
                        OnSelectClientChanged(e.Node.Tag as ClientInfo);
                    }
                }
            }            
        }

        protected virtual void OnSelectSectorChanged(DepartmentKeyin sector)
        {
            if (SelectSectorChanged != null)
            {
                SelectSectorChanged(sector);
            }
        }

        protected virtual void OnSelectClientChanged(ClientInfo client)
        {
            if (SelectClientChanged != null)
            {
                SelectClientChanged(client);
            }
        }

        /// <summary>
        /// Matches by node Name, which holds the client id as text: client 7 is looked up as "7".
        /// An existing child is relabelled in place; otherwise a new node is appended. Either way
        /// _userIndex ends up pointing at the shown node.
        /// </summary>
        private void AddUser(ClientInfo client, TreeNode node)
        {
            if (node.Nodes.ContainsKey(client.ClientID.ToString()))
            {
                var n = node.Nodes[client.ClientID.ToString()] as TreeNode;
                n.Text = client.ClientName;
                n.Tag = client;

                _userIndex[client.ClientID] = n;
            }
            else
            {
                var t = GetClientInfo(client);
                node.Nodes.Add(t);

                _userIndex[client.ClientID] = t;
            }
        }

        private TreeNode GetClientInfo(ClientInfo client)
        {
            return new TreeNode()
            {
                Name = client.ClientID.ToString(),
                Text = client.ClientName,
                Tag = client
            };
        }

        /// <summary>
        /// Runs on a worker thread and only builds node lists; it does not touch the tree. Each
        /// client goes under its DepartmentID or ClientTypeID key according to AddUType, and
        /// AddClientInfo then marshals to the UI thread.
        /// </summary>
        private void AddUser()
        {
            _nodes.Clear();

            foreach (var client in _tmpclients)
            {
                if (AddUType == AddUserType.SECTOR)
                {
                    if (_nodes.ContainsKey(client.DepartmentID))
                    {
                        _nodes[client.DepartmentID].Add(GetClientInfo(client));
                    }
                    else
                    {
                        var nodes = new List<TreeNode>();
                        nodes.Add(GetClientInfo(client));
                        _nodes[client.DepartmentID] = nodes;
                    }
                }
                else
                {
                    if (_nodes.ContainsKey(client.ClientTypeID))
                    {
                        _nodes[client.ClientTypeID].Add(GetClientInfo(client));
                    }
                    else
                    {
                        var nodes = new List<TreeNode>();
                        nodes.Add(GetClientInfo(client));
                        _nodes[client.ClientTypeID] = nodes;
                    }
                }
            }

            AddClientInfo();
        }

        /// <summary>
        /// Re-enters itself through Invoke when called from the worker thread, so the tree is only
        /// changed on the UI thread. Groups whose key has no department or type node are skipped.
        /// Only each grouped node's Tag is reused: AddUser(client, node) creates or updates the
        /// real child node.
        /// </summary>
        private void AddClientInfo()
        {
            if (this.IsDisposed) return;

            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    AddClientInfo();
                }));
                return;
            }

            // BeginUpdate/EndUpdate suspend repainting while many nodes are added.
            tvwSectorList.BeginUpdate();
            foreach (var dn in _nodes)
            {
                if (AddUType == AddUserType.SECTOR)
                {
                    if (_sectorIndex.ContainsKey(dn.Key))
                    {
                        foreach (var n in dn.Value) AddUser((ClientInfo)n.Tag, _sectorIndex[dn.Key]);
                    }
                }
                else
                {
                    if (_typeIndex.ContainsKey(dn.Key))
                    {
                        foreach (var n in dn.Value) AddUser((ClientInfo)n.Tag, _typeIndex[dn.Key]);
                    }
                }
            }
            tvwSectorList.EndUpdate();
        }

        /// <summary>
        /// Adds or updates one client on the UI thread and records it in _clients. Only clients
        /// whose department or type node already exists are shown.
        /// </summary>
        private void addUser(ClientInfo client)
        {
            if (this.IsDisposed) return;

            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    addUser(client);
                }));
                return;
            }

            _clients[client.ClientID] = client;

            if (AddUType == AddUserType.SECTOR)
            {
                if (_sectorIndex.ContainsKey(client.DepartmentID))
                {
                    var sec = _sectorIndex[client.DepartmentID];
                    AddUser(client, sec);
                }
            }
            else
            {
                // Looks up root nodes by Name (the type id as text), not through _typeIndex.
                if (tvwSectorList.Nodes.ContainsKey(client.ClientTypeID.ToString()))
                {
                    var type = tvwSectorList.Nodes[client.ClientTypeID.ToString()];
                    AddUser(client, type);
                }
            }
        }

        private void AddSector(List<DepartmentKeyin> sectors, int superiorOrganization)
        {
            addSector(sectors, superiorOrganization);
        }

        /// <summary>
        /// Depth-first walk: each department is added before its children, so a child always finds
        /// its parent in _sectorIndex. For departments 1 (parent 0), 2 (parent 1) and 3 (parent 0),
        /// the order is 1, then 2 under 1, then 3.
        /// </summary>
        private void addSector(List<DepartmentKeyin> sectors, int superiorOrganization)
        {
            List<DepartmentKeyin> sector = GetNodeDepartment(sectors, superiorOrganization);

            foreach (DepartmentKeyin sec in sector)
            {
                addSector(sec);
                AddSector(sectors, sec.DepartmentID);
            }
        }

        private void addSector(DepartmentKeyin sector)
        {
            // Departments with id 0 or below are not shown.
            if (this.IsDisposed || sector.DepartmentID <= 0) return;

            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    addSector(sector);
                }));
                return;
            }

            TreeNode node = null;
            
            // An existing node only gets its text and Tag refreshed; it is not moved to another
            // parent.
            if (_sectorIndex.ContainsKey(sector.DepartmentID))
            {
                node = _sectorIndex[sector.DepartmentID];
                node.Text = sector.DepartmentName;
                node.Tag = sector;
            }
            else
            {
                node = new TreeNode();
                node.Name = sector.DepartmentID.ToString();
                node.Text = sector.DepartmentName;
                node.Tag = sector;

                _sectorIndex[sector.DepartmentID] = node;

                // A parent that is not yet indexed puts the node at the root.
                if (sector.SuperiorOrganization != 0 && _sectorIndex.ContainsKey(sector.SuperiorOrganization))
                {
                    _sectorIndex[sector.SuperiorOrganization].Nodes.Add(node);
                }
                else
                {
                    tvwSectorList.Nodes.Add(node);
                }
            }

            if (node.Parent != null)
            {
                node.Parent.Expand();
            }

            // Also records the department in the shared MainHandle.DepartmentKeyin dictionary,
            // keyed by id.
            MainHandle.DepartmentKeyin[sector.DepartmentID] = sector;

            // Adding any department switches client placement to department grouping.
            if (AddUType != AddUserType.SECTOR)
            {
                AddUType = AddUserType.SECTOR;
            }
        }

        /// <summary>
        /// Updates or adds one type node on the UI thread and switches client placement to type
        /// grouping.
        /// </summary>
        private void addType(ClientType type)
        {
            if (this.IsDisposed) return;

            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    addType(type);
                }));
                return;
            }

            if (_typeIndex.ContainsKey(type.ClientTypeID))
            {
                var node = _typeIndex[type.ClientTypeID];
                node.Text = type.ClientTypeName;
                node.BackColor = Color.FromName(type.TypeColor);
                node.Tag = type;

                _typeIndex[type.ClientTypeID] = node;

                if (node.Parent != null)
                {
                    node.Parent.Expand();
                }
            }
            else
            {
                // getTypeNode has already put the new node in _typeIndex.
                var node = getTypeNode(type);
                tvwSectorList.Nodes.Add(node);

                if (node.Parent != null)
                {
                    node.Parent.Expand();
                }
            }

            if (AddUType != AddUserType.TYPE)
            {
                AddUType = AddUserType.TYPE;
            }
        }

        /// <summary>
        /// Builds a type node named by its id text and registers it in _typeIndex, replacing any
        /// earlier node for that id. Color.FromName turns the type's colour name into the node
        /// background.
        /// </summary>
        private TreeNode getTypeNode(ClientType type)
        {
            TreeNode node = new TreeNode();
            node.Name = type.ClientTypeID.ToString();
            node.Text = type.ClientTypeName;
            node.BackColor = Color.FromName(type.TypeColor);
            node.Tag = type;

            _typeIndex[type.ClientTypeID] = node;


            return node;
        }

        /// <summary>
        /// A press on empty space raises AfterSelect with null sender and args, so subscribers must
        /// handle nulls; a press on a node raises nothing here.
        /// </summary>
        private void tvwSectorList_MouseDown(object sender, MouseEventArgs e)
        {
            // The cursor position is converted from screen to tree coordinates before hit-testing.
            Point p = tvwSectorList.PointToClient(Control.MousePosition);
            TreeNode node = tvwSectorList.GetNodeAt(p);

            if (node == null && AfterSelect != null)
            {
                AfterSelect(null, null);
            }
        }

        /// <summary>
        /// Opens the modal client detail form only when the selected node carries a ClientInfo;
        /// department and type nodes are ignored.
        /// </summary>
        private void tvwSectorList_DoubleClick(object sender, EventArgs e)
        {
            if (tvwSectorList.SelectedNode != null && tvwSectorList.SelectedNode.Tag != null
                && tvwSectorList.SelectedNode.Tag.GetType().Equals(typeof(ClientInfo)))
            {
                using (var frm = new frmUserInfo())
                {
                    frm.Model = tvwSectorList.SelectedNode.Tag as ClientInfo;
                    frm.ShowDialog();
                }
            }
        }

        internal event TreeViewEventHandler AfterExpand;

        internal event TreeViewEventHandler AfterSelect;

        internal event DepartmentKeyinEventHandler SelectSectorChanged;

        internal event ClientInfoEventHandler SelectClientChanged;

        internal enum AddUserType
        {
            SECTOR,
            TYPE,
        }

        /// <summary>
        /// Read by every client-placement method; it is set as a side effect of adding departments
        /// or types.
        /// </summary>
        internal AddUserType AddUType
        {
            get { return _addUserType; }
            set { _addUserType = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tvwSectorList = new TreeView();
            this.SuspendLayout();
            // 
            // tvwSectorList
            // 
            this.tvwSectorList.BackColor = Color.FromArgb(128, 208, 255);
            this.tvwSectorList.BorderStyle = BorderStyle.FixedSingle;
            this.tvwSectorList.Dock = DockStyle.Fill;
            this.tvwSectorList.Location = new Point(0, 0);
            this.tvwSectorList.Name = "tvwSectorList";
            this.tvwSectorList.Size = new Size(258, 248);
            this.tvwSectorList.TabIndex = 0;
            this.tvwSectorList.DoubleClick += new EventHandler(this.tvwSectorList_DoubleClick);
            this.tvwSectorList.AfterSelect += new TreeViewEventHandler(this.tvwSectorList_AfterSelect);
            this.tvwSectorList.MouseDown += new MouseEventHandler(this.tvwSectorList_MouseDown);
            this.tvwSectorList.AfterExpand += new TreeViewEventHandler(this.tvwSectorList_AfterExpand);
            // 
            // UCSectorList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(128, 208, 255);
            this.Controls.Add(this.tvwSectorList);
            this.Name = "UCSectorList";
            this.Size = new Size(258, 248);
            this.ResumeLayout(false);
        }
    }
}
