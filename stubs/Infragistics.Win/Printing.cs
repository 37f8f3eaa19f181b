// Stand-in for the Infragistics control library: the print document and preview (Infragistics.Win.Printing) on the Windows Forms printing classes.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Infragistics.Win.Printing
{
    public delegate void PagePrintingEventHandler(object sender, PagePrintingEventArgs e);
    public delegate void HeaderFooterPrintingEventHandler(object sender, HeaderFooterPrintingEventArgs e);
    public delegate void PageBodyPrintingEventHandler(object sender, PageBodyPrintingEventArgs e);

    // What a page section handler draws on and where: the page's area inside its margins.
    public partial class PagePrintingEventArgs : EventArgs
    {
        internal PagePrintingEventArgs(PrintPageEventArgs page) { Graphics = page.Graphics; RectInsideMargins = page.MarginBounds; }
        public Graphics Graphics { get; }
        public Rectangle RectInsideMargins { get; }
    }

    public partial class HeaderFooterPrintingEventArgs : EventArgs
    {
        internal HeaderFooterPrintingEventArgs(PrintPageEventArgs page) { Graphics = page.Graphics; RectInsideMargins = page.MarginBounds; }
        public Graphics Graphics { get; }
        public Rectangle RectInsideMargins { get; }
    }

    public partial class PageBodyPrintingEventArgs : EventArgs
    {
        internal PageBodyPrintingEventArgs(PrintPageEventArgs page) { Graphics = page.Graphics; RectInsideMargins = page.MarginBounds; }
        public Graphics Graphics { get; }
        public Rectangle RectInsideMargins { get; }
    }

    // Prints each page as page, header, body and footer, raising one event for each before PrintPage.
    public partial class UltraPrintDocument : PrintDocument
    {
        public UltraPrintDocument(IContainer container) { container?.Add(this); }

        public event PagePrintingEventHandler PagePrinting;
        public event HeaderFooterPrintingEventHandler PageHeaderPrinting;
        public event PageBodyPrintingEventHandler PageBodyPrinting;
        public event HeaderFooterPrintingEventHandler PageFooterPrinting;

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            PagePrinting?.Invoke(this, new PagePrintingEventArgs(e));
            PageHeaderPrinting?.Invoke(this, new HeaderFooterPrintingEventArgs(e));
            PageBodyPrinting?.Invoke(this, new PageBodyPrintingEventArgs(e));
            PageFooterPrinting?.Invoke(this, new HeaderFooterPrintingEventArgs(e));
            base.OnPrintPage(e);
        }
    }

    // Mono's preview dialog: its print button (the toolbar's first) only logs; here it prints the document to the default printer.
    public partial class UltraPrintPreviewDialog : PrintPreviewDialog
    {
        public UltraPrintPreviewDialog(IContainer container)
        {
            container?.Add(this);
            foreach (Control c in Controls)
                if (c is ToolBar bar && bar.Buttons.Count > 0)
                    bar.ButtonClick += (s, e) => { if (e.Button == bar.Buttons[0] && Document != null) Print(Document); };
        }

        // The preview leaves its own controller on the document: the print goes through the printer's.
        static void Print(PrintDocument document)
        {
            PrintController preview = document.PrintController;
            document.PrintController = new StandardPrintController();
            try { document.Print(); }
            finally { document.PrintController = preview; }
        }
    }
}
