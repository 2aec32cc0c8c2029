// Stand-in for Aspose.Words.Drawing (shapes, images, text boxes), written from this program's calls only.
// Shapes are read from and written to the HTML that LibreOffice's headless converter reads and writes.
using System;
using System.Drawing;

namespace Aspose.Words.Drawing
{
    public enum ShapeType { Rectangle = 1, TextBox = 202, Image = 75, TextPlainText = 136 }

    public enum DashStyle { Solid = 0, ShortDash = 1, ShortDot = 2, ShortDashDot = 3, ShortDashDotDot = 4, Dot = 5, Dash = 6, LongDash = 7, DashDot = 8, LongDashDot = 9, LongDashDotDot = 10, Default = 0 }

    public enum RelativeHorizontalPosition { Margin = 0, Page = 1, Column = 2, Default = 2, Character = 3 }

    public enum RelativeVerticalPosition { Margin = 0, Page = 1, Paragraph = 2, Line = 3 }

    public enum WrapType { None = 3, Inline = 0, TopBottom = 1, Square = 2, Tight = 4, Through = 5 }

    public enum VerticalAlignment { None = 0, Top = 1, Center = 2, Bottom = 3, Inside = 4, Outside = 5 }

    public enum HorizontalAlignment { None = 0, Left = 1, Center = 2, Right = 3, Inside = 4, Outside = 5 }

    public class Shape : CompositeNode
    {
        private ImageData imageData;
        private TextBox textBox = new TextBox();
        private TextPath textPath = new TextPath();
        private Stroke stroke = new Stroke();
        private Fill fill = new Fill();

        public Shape(DocumentBase doc, ShapeType shapeType) : base(doc)
        {
            ShapeType = shapeType;
            imageData = new ImageData();
        }

        public override NodeType NodeType => NodeType.Shape;

        public ShapeType ShapeType { get; }

        public StoryType StoryType => ShapeType == ShapeType.TextBox ? StoryType.Textbox : StoryType.None;

        public bool IsImage => ShapeType == ShapeType.Image;

        public bool HasImage => IsImage && imageData.HasImage;

        public string AlternativeText { get; set; } = "";

        public Paragraph ParentParagraph => ParentNode as Paragraph;

        public TextBox TextBox => textBox;

        public TextPath TextPath => textPath;

        public ImageData ImageData => imageData;

        public Stroke Stroke => stroke;

        public Fill Fill => fill;

        public double Left { get; set; }
        public double Top { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Rotation { get; set; }

        public RectangleF Bounds => new RectangleF((float)Left, (float)Top, (float)Width, (float)Height);

        public bool Stroked { get; set; }

        public Color StrokeColor
        {
            get => stroke.Color;
            set => stroke.Color = value;
        }

        public Color FillColor
        {
            get => fill.ForeColor;
            set => fill.ForeColor = value;
        }

        public RelativeHorizontalPosition RelativeHorizontalPosition { get; set; } = RelativeHorizontalPosition.Column;
        public RelativeVerticalPosition RelativeVerticalPosition { get; set; } = RelativeVerticalPosition.Paragraph;
        public WrapType WrapType { get; set; } = WrapType.Inline;
        public VerticalAlignment VerticalAlignment { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }

        internal override void CloneParts()
        {
            imageData = imageData.Copy();
            textBox = (TextBox)textBox.Copy();
            textPath = (TextPath)textPath.Copy();
            stroke = (Stroke)stroke.Copy();
            fill = (Fill)fill.Copy();
        }
    }

    public class GroupShape : CompositeNode
    {
        public GroupShape(DocumentBase doc) : base(doc)
        {
        }

        public override NodeType NodeType => NodeType.GroupShape;

        public Paragraph ParentParagraph => ParentNode as Paragraph;
    }

    public abstract class ShapePart
    {
        internal ShapePart Copy()
        {
            return (ShapePart)MemberwiseClone();
        }
    }

    public class TextBox : ShapePart
    {
        public double InternalMarginTop { get; set; } = 3.6;
        public double InternalMarginBottom { get; set; } = 3.6;
        public double InternalMarginLeft { get; set; } = 7.2;
        public double InternalMarginRight { get; set; } = 7.2;
    }

    public class TextPath : ShapePart
    {
        public string Text { get; set; } = "";
        public string FontFamily { get; set; } = "Arial";
    }

    public class Stroke : ShapePart
    {
        public DashStyle DashStyle { get; set; }
        public double Weight { get; set; } = 0.75;
        public Color Color { get; set; } = Color.Black;
    }

    public class Fill : ShapePart
    {
        public Color ForeColor { get; set; } = Color.Empty;
    }

    public class ImageData
    {
        internal byte[] bytes;
        internal string extension = ".png";
        private BorderCollection borders = new BorderCollection();

        /// <summary>The outside file a linked image points to; empty for an image held in the document.</summary>
        public string SourceFullName { get; set; } = "";

        public bool HasImage => bytes != null;

        public BorderCollection Borders => borders;

        internal void SetImage(byte[] data, string ext)
        {
            bytes = data;
            extension = ext;
        }

        internal ImageData Copy()
        {
            ImageData copy = (ImageData)MemberwiseClone();
            copy.borders = borders.Copy();
            return copy;
        }
    }

    /// <summary>The four borders of an image; the HTML writer draws them when a colour is set.</summary>
    public class BorderCollection
    {
        public Color Color { get; set; } = Color.Empty;

        public void ClearFormatting()
        {
            Color = Color.Empty;
        }

        internal BorderCollection Copy()
        {
            return (BorderCollection)MemberwiseClone();
        }
    }
}
