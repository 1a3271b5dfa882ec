/*
 * What ProcessorConfigWindow calls on the page it hosts: its size and buttons, the link to the
 * processor's service, and the OK/Apply/close and custom-button actions.
 */
using System.Collections.Generic;
using System.Windows;

using Butler.WSContracts.Processor;

namespace Butler.WPFButlerGUI {
    public interface IConfigPage {
        Size MinSize { get; }
        bool IsResizeable { get; }
        bool HasCustomButtons { get; }
        List<string> CustomButtons { get; }

        void ConnectToServer(string procId, string baseUrl, string procUrl, WSUseCase.Usecase use);
        void CustomButtonClick(int index);
        bool Save();
        void Close();
    }
}
