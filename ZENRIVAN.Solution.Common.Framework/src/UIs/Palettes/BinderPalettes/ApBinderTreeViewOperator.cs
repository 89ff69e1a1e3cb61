/*
 * Wraps a WinForms TreeView that shows a tree of binder, project, index-item and file-item nodes.
 * It answers typed questions about the root and selected nodes, builds and loads nodes, and
 * renames, moves, removes, sorts and saves them. The one piece of shared state is the TreeView
 * held from construction until disposal. Most changing methods wrap their edits in
 * BeginUpdate/EndUpdate and call EnsureVisible only after EndUpdate. Loading runs from
 * AddBinderNode or AddProjectNode through the project, item, index and file loaders down to
 * CreateFileItemNode.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents.BinderDocuments;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments;

namespace ZENRIVAN.Solution.Common.Framework.UIs.Palettes.BinderPalettes {
  public abstract class ApBinderTreeViewOperator : AgDisposable, IcBinderTreeViewOperator {
    //========================================================================
    // 変数
    //========================================================================
    private System.Windows.Forms.TreeView _treeView;
    //========================================================================
    // 構築/消滅
    //========================================================================
    protected ApBinderTreeViewOperator(System.Windows.Forms.TreeView treeView) {
      // Only stores the reference; the caller keeps ownership of the TreeView control.
      InitializeInstance(treeView);
    }
    ~ApBinderTreeViewOperator() {
      // Passes false, so the finalizer path does not touch the tree reference.
      Dispose(false);
    }
    //------------------------------------------------------------------------
    protected override void DisposeCore(bool disposing){
      // Only an explicit Dispose drops the tree reference; after that, every member that reads
      // TreeView throws NullReferenceException.
      if (disposing) {
        //自分自身の開放処理
        TerminateInstance();
      }
      base.DisposeCore(disposing);
    }
    //========================================================================
    // 変数の参照処理
    //========================================================================
    public bool IsSelectedNode {
      get {
        // False when no node is selected or when the selected tree node is not an
        // IcBinderPaletteNode, since SelectedNode is then null.
        return CgInstanceUtil.IsAlived(SelectedNode);
      }
    }
    public IcBinderPaletteNode SelectedNode {
      get {
        // A safe cast, so a selected node of any other TreeNode type gives null rather than
        // throwing.
        IcBinderPaletteNode node = TreeView.SelectedNode as IcBinderPaletteNode;
        return node;
      }
    }
    public bool CanRenameSelectedNode {
      get {
        // Short-circuits, so CanRename is read only when a live node is selected.
        return IsSelectedNode && SelectedNode.CanRename;
      }
    }
    public bool CanSaveAsSelectedNode {
      get {
        return IsSelectedNode && SelectedNode.CanSaveAs;
      }
    }
    public string SelectedDocumentBaseName {
      get {
        // With no selection the result is an empty string rather than null.
        if (IsSelectedNode) {
          return SelectedNode.DocumentBaseName;
        } else {
          return "";
        }
      }
    }
    //========================================================================
    public bool IsExistsBinderNode{        
      get {
        // Binder nodes sit at the root level, so any root node counts as a binder.
        return (TreeView.Nodes.Count > 0);
      }
    }
    public IcBinderNode BinderNode {        
      get {
        // Indexing throws when the tree has no root nodes, so check IsExistsBinderNode first; with
        // several roots, only the first is returned.
        IcBinderNode node = TreeView.Nodes[0] as IcBinderNode;
        return node;
      }
    }
    public bool CanAddProjectNode { 
      get {
        // Guards BinderNode, so an empty tree yields false instead of an exception.
        return IsExistsBinderNode && BinderNode.CanAdd;        
      }
    }
    public bool IsSelectedProjectNode {
      get {
        return (SelectedNode is IcProjectNode);
      }
    }
    public IcProjectNode SelectedProjectNode {
      get {
        IcProjectNode node = SelectedNode as IcProjectNode;
        return node;
      }
    }
    public bool IsSelectedValidProjectNode {
      get {
        // False unless a project node is selected, alive and reports IsValid.
        if (IsSelectedProjectNode) {
          IcProjectNode node = SelectedProjectNode;
          if (CgInstanceUtil.IsAlived(node)) {
            return node.IsValid;
          }
        }
        return false;
      }
    }
    public bool CanRemoveSelectedProjectNode { 
      get {
        // The type test guards the cast, so CanRemove is read only on a project node.
        return IsSelectedProjectNode && SelectedProjectNode.CanRemove;
      }
    }
    //========================================================================
    public bool IsSelectedItemContainerNode {
      get {
        return (SelectedNode is IcItemContainerNode);
      }
    }
    public IcItemContainerNode SelectedItemContainerNode {
      get {
        IcItemContainerNode node = SelectedNode as IcItemContainerNode;
        return node;
      }
    }
    public bool CanAddItemNode {
      get {
        // Adding items needs a selected node that can hold items, which the IcItemContainerNode
        // test checks.
        return IsSelectedItemContainerNode && SelectedItemContainerNode.CanAdd;
      }
    }
    public bool IsSelectedItemNode {
      get {
        return (SelectedNode is IcItemNode);
      }
    }
    public IcItemNode SelectedItemNode {
      get {
        IcItemNode node = SelectedNode as IcItemNode;
        return node;
      }
    }
    public bool CanRemoveSelectedItemNode {
      get {
        return IsSelectedItemNode && SelectedItemNode.CanRemove;
      }
    }
    public bool IsSelectedIndexItemNode {
      get {
        return (SelectedNode is IcIndexItemNode);
      }
    }
    public IcIndexItemNode SelectedIndexItemNode {
      get {
        IcIndexItemNode node = SelectedNode as IcIndexItemNode;
        return node;
      }
    }
    public bool IsSelectedFileItemNode {
      get {
        return (SelectedNode is IcFileItemNode);
      }
    }
    public IcFileItemNode SelectedFileItemNode {
      get {
        IcFileItemNode node = SelectedNode as IcFileItemNode;
        return node;
      }
    }
    public bool CanDuplicateSelectedFileItemNode {
      get {
        // Duplicate and delete apply only to file items; index items and other nodes always give
        // false.
        return IsSelectedFileItemNode && SelectedFileItemNode.CanDuplicate;
      }
    }
    public bool CanDeleteSelectedFileItemNode {
      get {
        return IsSelectedFileItemNode && SelectedFileItemNode.CanDelete;
      }
    }
    //========================================================================
    private System.Windows.Forms.TreeView TreeView {
      get {
        return _treeView;
      }
    }
    protected List<IcBinderPaletteNode> AllNode {
      get {
        // Builds a new list on each read, walking every tree node and keeping only live
        // IcBinderPaletteNode instances, so each call costs a full pass over the tree.
        List<IcBinderPaletteNode> nodes = new List<IcBinderPaletteNode>();
        List<TreeNode> treeNodes = TreeView.GetAllNode();
        foreach(TreeNode treeNode in treeNodes){
          IcBinderPaletteNode node = treeNode as IcBinderPaletteNode;
          if (CgInstanceUtil.IsAlived(node)) {
            nodes.Add(node);
          }
        }
        // Only the temporary TreeNode list is emptied; the returned list is independent of it.
        treeNodes.Clear();
        treeNodes = null;
        return nodes;
      }
    }
    private List<IcBinderNode> BinderNodes {
      get {
        // Looks only at root-level nodes, the binders, not at their descendants.
        List<IcBinderNode> nodes = new List<IcBinderNode>();
        IcBinderNode node;
        foreach(TreeNode treeNode in TreeView.Nodes){
          node = treeNode as IcBinderNode;
          if(CgInstanceUtil.IsAlived(node)){
            nodes.Add(node);
          }
        }
        return nodes;
      }
    }
    private List<IcFileItemNode> FileItemNodes {
      get {
        // Like AllNode, but keeps only live file-item nodes.
        List<TreeNode> nodes = TreeView.GetAllNode();
        List<IcFileItemNode> fileNodes = new List<IcFileItemNode>();
        IcFileItemNode fileNode;
        foreach(TreeNode node in nodes){
          fileNode = node as IcFileItemNode;
          if(CgInstanceUtil.IsAlived(fileNode)){
            fileNodes.Add(fileNode);
          }
        }
        nodes.Clear();
        nodes = null;
        return fileNodes;
      }
    }
    //========================================================================
    // メソッド
    //========================================================================
    public void ShowError(string message, string path) {
      // The message is a format string; with a path it is filled in, for example "...{0}" with
      // C:\a.txt becomes "...C:\a.txt". When IsNE reports the path, the message is shown
      // unformatted.
      string subMessage = message;
      if (!CgStringUtil.IsNE(path)) {
        subMessage = string.Format(message, path);  
      }
      // The owner form is looked up through the tree so the box is modal to the window that hosts
      // it.
      Form ownerForm = TreeView.GetOwnerForm();
      CgMsgBoxUtil.ShowError(ownerForm, subMessage);  
    }
    public DialogResult ShowConfirmation(string message, string path) {
      string subMessage = message;
      if (!CgStringUtil.IsNE(path)) {
        subMessage = string.Format(message, path);  
      }
      Form ownerForm = TreeView.GetOwnerForm();
      // Returns the box's DialogResult so the caller can branch on the user's choice.
      return CgMsgBoxUtil.ShowConfirmation(ownerForm, subMessage);  
    }
    //------------------------------------------------------------------------
    public void ClearTreeView() {
      // Binder nodes are cleared and disposed before the tree's collection is emptied, and
      // BeginUpdate keeps the control from redrawing between the two steps.
      TreeView.BeginUpdate();
      ClearAllNode();
      TreeView.Nodes.Clear(); 
      TreeView.EndUpdate();
    }
    //------------------------------------------------------------------------
    public IcBinderPaletteNode GetNodeAtPoint(Point point) {
      // Null when the point hits no node or hits a node that is not a live palette node.
      TreeNode treeNode = TreeView.GetNodeAtPoint(point);
      IcBinderPaletteNode node = treeNode as IcBinderPaletteNode;  
      if (CgInstanceUtil.IsAlived(node)) {
        return node;
      } else {
        return null;
      }
    }
    //------------------------------------------------------------------------
    public void SaveAllNode() {
      // Walks a snapshot from AllNode. Each savable node is saved with IsNotExistsNode passed as a
      // method group, and every node is refreshed whether or not it saved.
      TreeView.BeginUpdate();
      foreach(IcBinderPaletteNode node in AllNode){
        if(node.CanSave){
          node.SaveDocument(IsNotExistsNode, true);
        }
        node.RefreshNode();
      }
      TreeView.EndUpdate();
    }
    //------------------------------------------------------------------------
    public void SortNode(IcBinderPaletteNode node) {
      TreeView.BeginUpdate();
      node.SortNode();
      TreeView.EndUpdate();
    }
    //------------------------------------------------------------------------
    public void RemoveNode(IcBinderPaletteNode node){
      TreeView.BeginUpdate();
      // The parent is read before the node is removed and disposed, then selected and scrolled
      // into view so the selection moves to it.
      IcBinderPaletteNode parentNode = node.ParentNode;
      node.RemoveNode();
      node.Dispose();
      node = null;
      if (CgInstanceUtil.IsAlived(parentNode)) {
        parentNode.AsTreeNode.SetSelectedNode();
        parentNode.AsTreeNode.EnsureVisible();
      }
      TreeView.EndUpdate();
    }
    //========================================================================
    public void MoveNode(IcBinderPaletteNode source, IcBinderPaletteNode destination) {
      TreeView.BeginUpdate();
      // The destination is expanded after the move so the moved node, now selected, can be
      // scrolled to.
      source.MoveNode(destination);
      destination.AsTreeNode.ExpandNode();
      source.AsTreeNode.SetSelectedNode();
      TreeView.EndUpdate();
      // Runs after EndUpdate, as in the other add and move methods, once the tree has been
      // redrawn.
      source.AsTreeNode.EnsureVisible();
    }
    //========================================================================
    public void BeginRenameNode(IcBinderPaletteNode node) {
      // The guard stops a second edit from starting on a label already being edited.
      if (!node.AsTreeNode.IsEditing) {
        // The renaming flag is set and LabelEdit is enabled before BeginEdit, because the control
        // refuses label edits while LabelEdit is false.
        node.IsRenaming = true;
        TreeView.LabelEdit = true;
        node.AsTreeNode.BeginEdit();
      }
    }
    public void RenameNode(IcBinderPaletteNode node, string oldName, string newName) {
      // The node itself is renamed first; for file items, every other node found by the old path
      // is then renamed too.
      node.RenameNode(oldName, newName);
      if (node is IcFileItemNode) {
        // The old and new full paths share the node's directory, for example dir plus a.txt and
        // dir plus b.txt.
        string baseDirectory = node.DocumentDirectory;
        string oldPath = baseDirectory.JoinPath(oldName);
        string newPath = baseDirectory.JoinPath(newName);
        List<IcBinderPaletteNode> nodes = GetNodes(oldPath);
        IcFileItemNode fileNode;
        foreach (IcBinderPaletteNode node2 in nodes) {
          fileNode = node2 as IcFileItemNode;
          if (CgInstanceUtil.IsAlived(fileNode)) {
            fileNode.RenameNode(oldName, newName);
            if (CgInstanceUtil.IsAlived(fileNode.ParentNode)) {
              // Each changed parent is re-sorted so the new name takes its place in order.
              SortNode(fileNode.ParentNode);
            }
          }
        }
        nodes.Clear();
        nodes = null;
      }
    }
    public void EndRenameNode(IcBinderPaletteNode node) {
      // Ends the edit without cancelling, then turns LabelEdit back off so labels cannot be edited
      // outside a rename.
      node.AsTreeNode.EndEdit(false);
      TreeView.LabelEdit = false;
      node.IsRenaming = false;
      // The parent is re-sorted for the new label, and the node is selected again afterwards.
      if (CgInstanceUtil.IsAlived(node.ParentNode)) {
        SortNode(node.ParentNode);
      }
      node.AsTreeNode.SetSelectedNode();
    }
    //------------------------------------------------------------------------
    public bool IsNotExistsNode(string documentPath) {
      // Searches the whole tree; true means the path is free, false means it is taken.
      IcBinderPaletteNode node = GetNode(documentPath);
      if (CgInstanceUtil.IsNull(node)) {
        return true;
      }
      // The message says the chosen file already exists in the binder and asks for another file;
      // {0} receives the path.
      const string message = "選択された以下のファイルは、バインダに存在します。\r\n他のファイルを選択して下さい。\r\n\r\n{0}";
      ShowError(message, documentPath);  
      //存在しているので選択しなおす
      node.AsTreeNode.SetSelectedNode();
      return false;
    }
    public bool IsNotExistsNode(IcBinderPaletteNode node, string documentPath) {
      // Like the overload above, but searches only the subtree under the given node, and its
      // message speaks of the project instead of the binder.
      IcBinderPaletteNode node2 = GetNode(node, documentPath);
      if (CgInstanceUtil.IsNull(node2)) {
        return true;
      }
      const string message = "選択された以下のファイルは、プロジェクトに存在します。\r\n他のファイルを選択して下さい。\r\n\r\n{0}";
      ShowError(message, documentPath);  
      //存在しているので選択しなおす
      node2.AsTreeNode.SetSelectedNode();
      return false;
    }
    //------------------------------------------------------------------------
    public IcFileItemNode GetShowedFileItemNode(string documentPath) {
      // Returns the first file item with this path whose form is shown, or null, even if other
      // nodes share the path.
      foreach(IcFileItemNode node in FileItemNodes){
        if (node.IsDocumentPathEquals(documentPath)
          && node.IsFileItemFormShowed) {
          return node;
        }
      }
      return null;
    }
    //========================================================================
    public void AddBinderNode(IcBinderDocument document, bool isOpened) {
      TreeView.BeginUpdate();
      // The binder becomes a new root node, added after any existing roots.
      IcBinderNode node = new CcBinderNode(document);
      TreeView.Nodes.Add(node.AsTreeNode);
      //バインダファイルが読めていたら、バインダ配下のプロジェクトを読み込む
      if (isOpened) {
        // Projects are loaded only when the binder file was opened and the node reports CanAdd.
        if (node.CanAdd) {
          LoadProjectNodes(node);  
        }
      }
      node.AsTreeNode.SetSelectedNode();
      TreeView.EndUpdate();
      node.AsTreeNode.EnsureVisible();
    }
    public void AddProjectNode(IcBinderNode binderNode, IcProjectDocument document) {
      TreeView.BeginUpdate();
      IcProjectNode node = new CcProjectNode(document);
      // The document's path is also added to the binder's project list, so the tree and that list
      // stay in step.
      binderNode.AddNode(node);
      //バインダのプロジェクトリストにも追加
      binderNode.Projects.Add(document.Path);
      //プロジェクトの部分が読めていたら、プロジェクト配下のファイルを読み込む
      if (node.CanAdd) {
        LoadItemNodes(node);    
      }
      binderNode.AsTreeNode.ExpandNode();      
      node.AsTreeNode.ExpandNode();
      node.AsTreeNode.SetSelectedNode();
      TreeView.EndUpdate();
      node.AsTreeNode.EnsureVisible();
    }
    //------------------------------------------------------------------------
    public void AddIndexItemNode(IcItemContainerNode itemContainerNode) {
      TreeView.BeginUpdate();
      // The container supplies the new name, and the entry is recorded in the owning project's
      // item list under IndexPath with id Index.
      string name = itemContainerNode.NewIndexName;
      IcIndexItemNode itemNode = new CcIndexItemNode(name);
      itemContainerNode.AddNode(itemNode);
      IcProjectNode projectNode = itemContainerNode.ProjectNode;
      projectNode.Items.Add(itemNode.IndexPath, EcDocumentId.Index, "");
      itemContainerNode.AsTreeNode.ExpandNode();
      itemNode.AsTreeNode.SetSelectedNode();
      TreeView.EndUpdate();
      itemNode.AsTreeNode.EnsureVisible();
    }
    public void AddFileItemNode(IcItemContainerNode itemContainerNode, EcDocumentId documentId, string documentPath) {
      TreeView.BeginUpdate();
      // Recorded in the project's items under the container's IndexPath, so loading the project
      // later rebuilds the same place in the tree.
      IcFileItemNode itemNode = CreateFileItemNode(documentId, documentPath);
      itemContainerNode.AddNode(itemNode);
      IcProjectNode projectNode = itemContainerNode.ProjectNode;
      string indexPath = itemContainerNode.IndexPath;
      projectNode.Items.Add(indexPath, documentId, documentPath);
      itemContainerNode.AsTreeNode.ExpandNode();
      itemNode.AsTreeNode.SetSelectedNode();
      TreeView.EndUpdate();
      itemNode.AsTreeNode.EnsureVisible();
    }
    //========================================================================
    // 内部処理
    //========================================================================
    private void InitializeInstance(System.Windows.Forms.TreeView treeView) {
      // Keeps the control for all later calls; nothing here subscribes to its events.
      _treeView = treeView;
    }
    //------------------------------------------------------------------------
    private void TerminateInstance() {
      _treeView = null;      
    }
    //------------------------------------------------------------------------
    private void ClearAllNode() {
      // Only root binder nodes are cleared and disposed here; what that does to their descendants
      // is left to ClearNode.
      foreach (IcBinderNode node in BinderNodes) {
        node.ClearNode();
        node.Dispose();
      }
    }
    //------------------------------------------------------------------------
    private List<IcBinderPaletteNode> GetNodes(string documentPath){
      List<IcBinderPaletteNode> nodes = new List<IcBinderPaletteNode>();
      // Unlike GetNode, this collects every match, because the same path can appear at several
      // places in the tree.
      foreach(IcBinderPaletteNode node in AllNode){
        if(node.IsDocumentPathEquals(documentPath)){
          nodes.Add(node);
        }
      }
      return nodes;
    }
    //------------------------------------------------------------------------
    private IcBinderPaletteNode GetNode(string documentPath) {
      // Returns the first match in the order AllNode walks the tree.
      foreach (IcBinderPaletteNode node in AllNode) {
        if (node.IsDocumentPathEquals(documentPath)) {
          return node;
        }
      }
      return null;      
    }
    //------------------------------------------------------------------------
    private IcBinderPaletteNode GetNode(IcBinderPaletteNode node, string documentPath) {
      List<TreeNode> nodes = new List<TreeNode>();
      // GetNodes fills the list from the given node's subtree.
      node.AsTreeNode.GetNodes(nodes);      
      IcBinderPaletteNode ownNode = null;      
      foreach (TreeNode node2 in nodes) {
        ownNode = node2 as IcBinderPaletteNode;
        if(CgInstanceUtil.IsAlived(ownNode)){
          if(ownNode.IsDocumentPathEquals(documentPath)){
            break;
          }
        }
        // Reset on every pass that does not break, so the result is null when nothing matches and
        // the match when the loop breaks.
        ownNode = null;
      }
      nodes.Clear();
      nodes = null;
      
      return ownNode;
    }
    //------------------------------------------------------------------------
    private void LoadProjectNodes(IcBinderNode binderNode) {
      foreach (CcProject project in binderNode.Projects) {
        LoadProjectNode(binderNode, project);  
      }
    }
    //------------------------------------------------------------------------
    private void LoadProjectNode(IcBinderNode binderNode, CcProject project) {
      // A project whose path is already anywhere in the tree is skipped, so a binder listing one
      // project twice shows it once.
      IcBinderPaletteNode node = GetNode(project.DocumentPath);
      if (CgInstanceUtil.IsNull(node)) {
        IcProjectNode node2 = new CcProjectNode(project.DocumentPath);
        binderNode.AddNode(node2);
        //プロジェクトパスが読めていたらプロジェクト内のファイルを読み込み
        if (node2.IsValid) {
          LoadItemNodes(node2);
        }
        binderNode.AsTreeNode.ExpandNode();      
        node2.AsTreeNode.ExpandNode();
        node2.AsTreeNode.SetSelectedNode();      
      }
    }
    //------------------------------------------------------------------------
    private void LoadItemNodes(IcProjectNode projectNode) {
      foreach (IcItem item in projectNode.Items) {
        LoadItemNode(projectNode, item);  
      }
    }
    //------------------------------------------------------------------------
    private void LoadItemNode(IcItemContainerNode itemContainerNode, IcItem item) {
      IcItemContainerNode lastNode = itemContainerNode;
      string indexPath = item.IndexPath;
      // The index path is resolved first, so the file node is added under the deepest index node
      // rather than the project.
      if (indexPath.IsValidPath()) {
        //名前インデックスを取得
        lastNode = LoadIndexItemNode(lastNode, indexPath);
      }
      if (item.DocumentPath.IsValidPath()) {
        //ファイルパスを取得
        LoadFileItemNode(lastNode, item.DocumentId, item.DocumentPath);    
      }
    }
    //------------------------------------------------------------------------
    private IcItemContainerNode LoadIndexItemNode(IcItemContainerNode itemContainerNode, string index) {
      IcItemContainerNode lastNode = itemContainerNode;
      // Walks or builds the chain one name at a time: if SplitPath gives A and B, an existing A is
      // reused, B is created under it if missing, and B is returned.
      List<string> names = index.SplitPath();  
      IcIndexItemNode itemNode;
      foreach (string name in names) {
        itemNode = lastNode.GetIndexItemNode(name);
        if (CgInstanceUtil.IsNull(itemNode)) {
          itemNode = new CcIndexItemNode(name);
          lastNode.AddNode(itemNode);
        }
        lastNode = itemNode;
      }
      return lastNode;
    }
    //------------------------------------------------------------------------
    private void LoadFileItemNode(IcItemContainerNode itemContainerNode, EcDocumentId documentId, string documentPath) {
      IcFileItemNode itemNode = CreateFileItemNode(documentId, documentPath);
      itemContainerNode.AddNode(itemNode);
    }    
    //------------------------------------------------------------------------
    private IcFileItemNode CreateFileItemNode(EcDocumentId id, string path) {
      IcFileItemNode itemNode = null;
      // Every id except External gets an internal node carrying the id; an External one is built
      // with the tree's ImageList instead.
      if (id != EcDocumentId.External) {
        itemNode = new CcInternalFileItemNode(id, path);
      } else {
        itemNode = new CcExternalFileItemNode(TreeView.ImageList, path);
      }
      return itemNode;
    }
  }
}
