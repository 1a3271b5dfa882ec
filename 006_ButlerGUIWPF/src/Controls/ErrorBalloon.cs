/*
 * The balloon the logic view shows for an error report: a bold title (BalloonText) over a
 * description (DescriptionText).
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Butler.GUI.WPF.Controls
{
    public class ErrorBalloon : Border
    {
        /// <summary>
        /// Bold, so the title stands out above the description.
        /// </summary>
        private readonly TextBlock mBalloonText = new TextBlock { FontWeight = FontWeights.Bold };
        /// <summary>
        /// Wraps at 300 units wide, so a long description grows downward instead of widening the
        /// balloon.
        /// </summary>
        private readonly TextBlock mDescriptionText = new TextBlock { TextWrapping = TextWrapping.Wrap, MaxWidth = 300 };

        /// <summary>
        /// The look is set up in code: title over description in a StackPanel that is the border's
        /// only child.
        /// </summary>
        public ErrorBalloon()
        {
            Background = Brushes.LightYellow;
            BorderBrush = Brushes.DarkRed;
            BorderThickness = new Thickness(1);
            CornerRadius = new CornerRadius(4);
            Padding = new Thickness(6);
            StackPanel panel = new StackPanel();
            panel.Children.Add(mBalloonText);
            panel.Children.Add(mDescriptionText);
            Child = panel;
        }

        public string BalloonText
        {
            // Reads and writes the text block directly, with no field of its own.
            get { return mBalloonText.Text; }
            set { mBalloonText.Text = value; }
        }

        public string DescriptionText
        {
            get { return mDescriptionText.Text; }
            set { mDescriptionText.Text = value; }
        }
    }
}
