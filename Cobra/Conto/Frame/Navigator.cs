/*
 * Builds a side panel of command trees, one TreeView per MenuTypes value, each paired with a
 * toolbar button and kept in mTrees and mButtons under the same key. LoadFromResource fills the
 * trees from XML, and FavoritesLoad and FavoritesSave move the favourites tree to and from XML.
 * Only one tree is shown at a time, switched through VisibleTree. Double click or Enter runs a
 * command through the ExecuteCommand event, and the shared context menu copies commands into the
 * favourites tree or removes them from it.
 */
namespace Cobra.Conto.Frame
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// The menu panel of the program frames: one command tree per menu (main menu, favourites,
    /// settings, help), chosen by the buttons on top, and an exit button at the bottom. The menus
    /// come from an XML resource of the program:
    /// <code>
    /// &lt;Navigator&gt;
    ///   &lt;Menu Type="Main" Text="Főmenü" en="Main menu"&gt;
    ///     &lt;Item Command="User" Text="Felhasználók" en="Users" /&gt;
    ///     &lt;Folder Text="Riportok" en="Reports"&gt; &lt;Item ... /&gt; &lt;/Folder&gt;
    ///   &lt;/Menu&gt;
    /// &lt;/Navigator&gt;
    /// </code>
    /// Type is a MenuTypes name; a text attribute named by the two-letter language code replaces
    /// Text in that language. Double click or Enter on an item raises ExecuteCommand with the
    /// item's menu (a favourite keeps the menu it was added from). The context menu adds an item
    /// to the favourites or removes it.
    /// </summary>
    public class Navigator : UserControl
    {
        /// <summary>
        /// The order of the values also orders the menu buttons left to right, because GetTree
        /// inserts each new button before the first button with a larger value.
        /// </summary>
        public enum MenuTypes
        {
            Root,
            Main,
            Favorites,
            Settings,
            Help
        }

        /// <summary>
        /// Origin is the menu the command was defined in, not the tree it was run from, so a
        /// favourite reports its source menu.
        /// </summary>
        public delegate void ExecuteCommandEventHandler(MenuTypes Origin, string Command);
        public delegate void ExitPressedEventHandler();

        public event ExecuteCommandEventHandler ExecuteCommand;
        public event ExitPressedEventHandler ExitPressed;

        /// <summary>A command of the tree: the menu it comes from and its command name.</summary>
        private class MenuCommand
        {
            public MenuTypes Menu;
            public string Command;
        }

        /// <summary>
        /// mTrees and mButtons hold the same keys: GetTree adds to both together, and VisibleTree
        /// looks up a button for every tree key.
        /// </summary>
        private readonly Dictionary<MenuTypes, TreeView> mTrees = new Dictionary<MenuTypes, TreeView>();
        private readonly Dictionary<MenuTypes, ToolStripButton> mButtons = new Dictionary<MenuTypes, ToolStripButton>();
        private readonly ToolStrip mMenuStrip;
        private readonly Panel mTreePanel;
        private readonly Button mExitBtn;
        private readonly ContextMenuStrip mContextMenu;
        private readonly ToolStripMenuItem mAddFavoriteItem;
        private readonly ToolStripMenuItem mRemoveFavoriteItem;
        /// <summary>
        /// Starts as Main, although no Main tree exists until a resource provides one; the
        /// favourites tree stays hidden until VisibleTree is set.
        /// </summary>
        private MenuTypes mVisibleTree = MenuTypes.Main;
        /// <summary>
        /// Null means the trees use the control's own Font.
        /// </summary>
        private Font mMenuTreeFont;
        /// <summary>
        /// Two-letter language code that LocalText uses as an attribute name; empty means only the
        /// Text attribute is read.
        /// </summary>
        private string mLanguage = string.Empty;

        public Navigator()
        {
            mMenuStrip = new ToolStrip();
            mMenuStrip.Dock = DockStyle.Top;
            mMenuStrip.GripStyle = ToolStripGripStyle.Hidden;
            mMenuStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
            mTreePanel = new Panel();
            mTreePanel.Dock = DockStyle.Fill;
            mExitBtn = new Button();
            mExitBtn.Text = "Kilépés";
            mExitBtn.Dock = DockStyle.Bottom;
            mExitBtn.Height = 28;
            mExitBtn.Click += new EventHandler(ExitBtn_Click);
            mContextMenu = new ContextMenuStrip();
            mAddFavoriteItem = new ToolStripMenuItem("Hozzáadás a kedvencekhez", null, new EventHandler(AddFavorite_Click));
            mRemoveFavoriteItem = new ToolStripMenuItem("Törlés a kedvencek közül", null, new EventHandler(RemoveFavorite_Click));
            mContextMenu.Items.AddRange(new ToolStripItem[] { mAddFavoriteItem, mRemoveFavoriteItem });
            mContextMenu.Opening += new System.ComponentModel.CancelEventHandler(ContextMenu_Opening);
            // The panel is added first and the toolbar last: docking is laid out from the last
            // added control, so the top toolbar and the bottom exit button take their edges before
            // the panel fills what remains.
            SuspendLayout();
            Controls.Add(mTreePanel);
            Controls.Add(mExitBtn);
            Controls.Add(mMenuStrip);
            // Creates the favourites tree and its button up front, so FavoritesLoad, FavoritesSave
            // and the context menu can index mTrees[Favorites] before any resource is loaded.
            GetTree(MenuTypes.Favorites, "Kedvencek");
            ResumeLayout(false);
        }

        /// <summary>The menu whose tree is shown.</summary>
        public MenuTypes VisibleTree
        {
            get { return mVisibleTree; }
            // Shows only the tree of value and checks only its button; if value has no tree, every
            // tree is hidden and every button unchecked, while mVisibleTree still holds value.
            set
            {
                mVisibleTree = value;
                foreach (KeyValuePair<MenuTypes, TreeView> pair in mTrees)
                {
                    pair.Value.Visible = pair.Key == value;
                    mButtons[pair.Key].Checked = pair.Key == value;
                }
            }
        }

        /// <summary>The font of the trees.</summary>
        public Font MenuTreeFont
        {
            // Falls back to the control's Font while no font is set; setting null returns to that
            // fallback and applies it to each tree.
            get { return mMenuTreeFont ?? Font; }
            set
            {
                mMenuTreeFont = value;
                foreach (TreeView tree in mTrees.Values)
                    tree.Font = MenuTreeFont;
            }
        }

        /// <summary>Builds the menus from the XML resource of the assembly, in the language (culture name, e.g. "hu-HU").</summary>
        public void LoadFromResource(Assembly assembly, string resourceName, string language)
        {
            // Reduces a culture name such as "hu-HU" to "hu"; an unknown or empty name gives
            // empty, so only the Text attributes are used.
            mLanguage = LanguageCode(language);
            XmlDocument document = new XmlDocument();
            // With no resolver set, the document does not fetch external DTDs or entities while it
            // loads.
            document.XmlResolver = null;
            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            {
                // GetManifestResourceStream returns null for an unknown name; that case is turned
                // into a FileNotFoundException naming the resource.
                if (stream == null)
                    throw new FileNotFoundException("A menü erőforrás nem található.", resourceName);
                document.Load(stream);
            }
            SuspendLayout();
            foreach (XmlElement menu in document.DocumentElement.SelectNodes("Menu"))
            {
                // Enum.Parse throws for a Type that is not a MenuTypes name, and that stops the
                // whole load; nothing is skipped here, unlike in FavoritesLoad.
                MenuTypes type = (MenuTypes)Enum.Parse(typeof(MenuTypes), menu.GetAttribute("Type"));
                // A Menu whose type already has a tree, such as Favorites or any menu on a second
                // load, reuses that tree: its button gets the new text and its nodes are cleared,
                // so loading again replaces the items rather than duplicating them.
                TreeView tree = GetTree(type, LocalText(menu));
                tree.Nodes.Clear();
                AddNodes(tree.Nodes, menu, type);
                tree.ExpandAll();
            }
            // Shows Main when the resource supplied it; otherwise the previous choice is applied
            // again.
            VisibleTree = mTrees.ContainsKey(MenuTypes.Main) ? MenuTypes.Main : mVisibleTree;
            ResumeLayout(true);
        }

        /// <summary>Replaces the favourites with the Item elements of the node (as FavoritesSave writes them).</summary>
        public void FavoritesLoad(XmlNode favorites)
        {
            TreeView tree = mTrees[MenuTypes.Favorites];
            tree.Nodes.Clear();
            foreach (XmlElement item in favorites.SelectNodes("Item"))
            {
                MenuTypes menu;
                try
                {
                    // A missing or unknown Menu attribute makes Enum.Parse throw
                    // ArgumentException, and that Item is skipped.
                    menu = (MenuTypes)Enum.Parse(typeof(MenuTypes), item.GetAttribute("Menu"));
                }
                catch (ArgumentException)
                {
                    continue;
                }
                // Prefers the command's current text in its source menu, so favourites follow the
                // loaded language; the saved Text is used only when the command is not found
                // there. For this reason the menus have to be loaded before the favourites.
                TreeNode source = FindCommand(menu, item.GetAttribute("Command"));
                AddFavorite(source != null ? source.Text : item.GetAttribute("Text"), menu, item.GetAttribute("Command"));
            }
        }

        /// <summary>Writes the favourites as Item elements (Menu, Command, Text) into the node.</summary>
        public void FavoritesSave(XmlNode favorites)
        {
            // OwnerDocument is null only when the node is itself an XmlDocument, hence the cast
            // for that case.
            XmlDocument document = favorites.OwnerDocument ?? (XmlDocument)favorites;
            // Appends without clearing the node, so the caller must pass an empty node to avoid
            // duplicated Items.
            foreach (TreeNode node in mTrees[MenuTypes.Favorites].Nodes)
            {
                // AddFavorite gives every favourites node a MenuCommand tag, so this cast holds.
                MenuCommand command = (MenuCommand)node.Tag;
                XmlElement item = document.CreateElement("Item");
                item.SetAttribute("Menu", command.Menu.ToString());
                item.SetAttribute("Command", command.Command);
                item.SetAttribute("Text", node.Text);
                favorites.AppendChild(item);
            }
        }

        private TreeView GetTree(MenuTypes type, string text)
        {
            TreeView tree;
            // An existing tree only gets its button caption updated.
            if (mTrees.TryGetValue(type, out tree))
            {
                mButtons[type].Text = text;
                return tree;
            }
            tree = new TreeView();
            tree.Dock = DockStyle.Fill;
            tree.HideSelection = false;
            // New trees start hidden; VisibleTree is the one place that shows a tree.
            tree.Visible = false;
            tree.Font = MenuTreeFont;
            tree.ContextMenuStrip = mContextMenu;
            tree.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(Tree_NodeMouseDoubleClick);
            tree.NodeMouseClick += new TreeNodeMouseClickEventHandler(Tree_NodeMouseClick);
            tree.KeyDown += new KeyEventHandler(Tree_KeyDown);
            mTreePanel.Controls.Add(tree);
            mTrees.Add(type, tree);
            ToolStripButton button = new ToolStripButton(text);
            button.Tag = type;
            button.Click += new EventHandler(MenuButton_Click);
            mButtons.Add(type, button);
            // The buttons keep the order of MenuTypes.
            int index = 0;
            // Every toolbar item is one of these buttons, so the Tag cast holds. Example: with
            // Main and Help present, Settings passes Main and stops at Help, giving Main,
            // Settings, Help.
            while (index < mMenuStrip.Items.Count && (MenuTypes)mMenuStrip.Items[index].Tag < type)
                index++;
            mMenuStrip.Items.Insert(index, button);
            return tree;
        }

        private void AddNodes(TreeNodeCollection nodes, XmlElement parent, MenuTypes menu)
        {
            foreach (XmlNode child in parent.ChildNodes)
            {
                XmlElement element = child as XmlElement;
                if (element == null)
                    continue;
                // Every child element becomes a node with its localized text, whatever its name;
                // only Folder recurses, and any other element is treated as a command.
                TreeNode node = nodes.Add(LocalText(element));
                if (element.Name == "Folder")
                    AddNodes(node.Nodes, element, menu);
                else
                    node.Tag = new MenuCommand { Menu = menu, Command = element.GetAttribute("Command") };
            }
        }

        private string LocalText(XmlElement element)
        {
            // Example: with mLanguage "en", en="Users" gives "Users"; an empty or missing en
            // attribute falls back to Text.
            string text = mLanguage.Length > 0 ? element.GetAttribute(mLanguage) : string.Empty;
            return text.Length > 0 ? text : element.GetAttribute("Text");
        }

        private static string LanguageCode(string language)
        {
            try
            {
                // GetCultureInfo throws an ArgumentException, or a subclass of it, for an unknown
                // name, and that is caught below.
                return string.IsNullOrEmpty(language) ? string.Empty : CultureInfo.GetCultureInfo(language).TwoLetterISOLanguageName;
            }
            catch (ArgumentException)
            {
                return string.Empty;
            }
        }

        private TreeNode FindCommand(MenuTypes menu, string command)
        {
            TreeView tree;
            // Returns null when that menu has no tree.
            return mTrees.TryGetValue(menu, out tree) ? FindCommand(tree.Nodes, command) : null;
        }

        /// <summary>
        /// Searches depth first, a parent before its children; the first node whose command name
        /// matches wins, whatever menu is stored in its tag.
        /// </summary>
        private static TreeNode FindCommand(TreeNodeCollection nodes, string command)
        {
            foreach (TreeNode node in nodes)
            {
                MenuCommand tag = node.Tag as MenuCommand;
                if (tag != null && tag.Command == command)
                    return node;
                TreeNode found = FindCommand(node.Nodes, command);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Appends at the end without looking for duplicates; AddFavorite_Click makes that check
        /// before calling, while FavoritesLoad does not.
        /// </summary>
        private void AddFavorite(string text, MenuTypes menu, string command)
        {
            TreeNode node = mTrees[MenuTypes.Favorites].Nodes.Add(text);
            node.Tag = new MenuCommand { Menu = menu, Command = command };
        }

        private void Run(TreeNode node)
        {
            // A missing node or a folder carries no MenuCommand and does nothing; nothing is
            // raised when no handler is subscribed.
            MenuCommand command = node == null ? null : node.Tag as MenuCommand;
            if (command != null && ExecuteCommand != null)
                ExecuteCommand(command.Menu, command.Command);
        }

        private void Tree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            Run(e.Node);
        }

        private void Tree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A right click selects the node under the mouse first, so ContextMenu_Opening and the
            // menu items act on that node rather than on the earlier selection.
            if (e.Button == MouseButtons.Right)
                ((TreeView)sender).SelectedNode = e.Node;
        }

        private void Tree_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Run(((TreeView)sender).SelectedNode);
                e.Handled = true;
            }
        }

        private void ContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Reads the selection of the visible tree, which the right click in
            // Tree_NodeMouseClick has just set.
            TreeNode node = mTrees[mVisibleTree].SelectedNode;
            bool isCommand = node != null && node.Tag is MenuCommand;
            mAddFavoriteItem.Visible = isCommand && mVisibleTree != MenuTypes.Favorites;
            mRemoveFavoriteItem.Visible = isCommand && mVisibleTree == MenuTypes.Favorites;
            // Cancels the menu for folders and for empty space, so the menu never opens with both
            // items hidden.
            e.Cancel = !isCommand;
        }

        private void AddFavorite_Click(object sender, EventArgs e)
        {
            TreeNode node = mTrees[mVisibleTree].SelectedNode;
            MenuCommand command = node == null ? null : node.Tag as MenuCommand;
            // A duplicate is judged by command name alone across the whole favourites tree, so the
            // same command name coming from another menu is refused as well.
            if (command != null && FindCommand(mTrees[MenuTypes.Favorites].Nodes, command.Command) == null)
                AddFavorite(node.Text, command.Menu, command.Command);
        }

        private void RemoveFavorite_Click(object sender, EventArgs e)
        {
            // Acts on the favourites selection, because the remove item is shown only while that
            // tree is visible.
            TreeNode node = mTrees[MenuTypes.Favorites].SelectedNode;
            if (node != null)
                node.Remove();
        }

        private void MenuButton_Click(object sender, EventArgs e)
        {
            // Each button's Tag holds its MenuTypes key, set in GetTree.
            VisibleTree = (MenuTypes)((ToolStripItem)sender).Tag;
        }

        private void ExitBtn_Click(object sender, EventArgs e)
        {
            if (ExitPressed != null)
                ExitPressed();
        }
    }
}
