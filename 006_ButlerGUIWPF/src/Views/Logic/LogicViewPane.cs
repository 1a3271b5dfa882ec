/*
 * Exposes the logic editor host as a workspace view: the pane creates one host, returns it as its
 * content, forwards BuildingPart to it and uses the part's name as the view title.
 */
namespace Butler.GUI.WPF.Views.Logic {
    using Butler.GUI.Core;
    using Butler.ProjectFile.Structure;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;

    public class LogicViewPane : AbstractView<UIElement> {
        private LogicViewControlHost _mLogicViewControlHost;

        public LogicViewPane() {
            this._mLogicViewControlHost = new LogicViewControlHost();
        }

        public override UIElement Content {
            get { return this._mLogicViewControlHost; }
        }

        public BuildingPart BuildingPart {
            get {
                return _mLogicViewControlHost.BuildingPart;
            }
            set {
                if (this._mLogicViewControlHost.BuildingPart != value) {
                    this._mLogicViewControlHost.BuildingPart = value;
                    this.UpdateViewProperties(value);
                }
            }
        }

        private void UpdateViewProperties(BuildingPart part) {
            // A null part still reaches the host, which clears the editor, but the previous title
            // stays in place.
            if (part != null) {
                this.Title = part.Name;
            }

        }

        public LogicViewControl LogicView {
            get {
                return this._mLogicViewControlHost.LogicView;
            }
        }
    }
}
