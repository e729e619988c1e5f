/*
 * A contract for a wizard page: validity check, load and unload hooks, paths, style, caption,
 * reset and a clsSite result list.
 */
using System.Collections.Generic;

namespace SdTools {
	internal interface itfPage {
		bool IsValidPage();
		string TargetPath { get; set; }
		string FileToProcess { get; set; }
		void OnLoadOp();
		void OnUnloadOp();
		List<clsSite> Result { get; }
		string FormCaption { get; }
		enWizardStyle Style { get; set; }

		void Reset();
	}
}
