/*
 * Tests the board game reached from page 6 and each of the eight question panel classes, using the
 * BookStage helpers for opening, frames and waiting. The first test plays a two-player round.
 * Choosing players shows the die, and each Roll waits past the die's settling time, then reads the
 * rolled face from Dice. The question panel's right and wrong buttons decide whether the piece
 * keeps its square. The theory builds a bare panel of each type by hand, fills its fields by name,
 * and checks the picture, the answer text and the delayed answer label after OnStart.
 */
using System;
using UnityEngine;
using Xunit;

// G7: the board game opened from its page (players, dice, question panel, quit), and the eight question panels.
public class BoardGameTests : BookStage
{
	static readonly string[] Food = { "I want fish.", "I want chicken.", "I want milk.", "I want bread.", "I want pizza.", "I want soda." };

	[Fact]
	public void Board_TwoPlayersRollAnswerAndQuit()
	{
		OpenBook();
		GoTo(6);
		// The board is opened by sending OnShowBoardgame to the page model; Frame lets the clone
		// appear before it is found by name.
		book.model.SendMessage("OnShowBoardgame", null);
		Frame();
		GameObject board = GameObject.Find("BoardGame_01(Clone)");
		BoardGameController game = board.GetComponentInChildren<BoardGameController>();
		UIButton dice = board.transform.Find("ButtonDice").GetComponent<UIButton>();
		Assert.False(book.nextButtonSprite.activeSelf);
		Assert.False(dice.gameObject.activeSelf);

		UIHost.Click(GameObject.Find("ButtonPlayer2"));
		Assert.True(dice.gameObject.activeSelf);
		// With two players chosen, the third piece stays inactive.
		Assert.False(game.pieces[2].activeSelf);

		int face = Roll(dice);
		// squares is indexed by the face, so a roll of 4 must put piece 0 exactly on squares[4].
		Assert.Equal(game.squares[face].transform.position, game.pieces[0].transform.position);
		GameObject panel = GameObject.Find("QuestionPanel_01(Clone)");
		QuestionPanelScript_01 question = panel.GetComponent<QuestionPanelScript_01>();
		Assert.Equal("0402_pic_0" + face, question.questionImage.spriteName);
		Assert.Equal(Food[face - 1], question.answerLabel.text);
		UIHost.Click(GameObject.Find("ButtonRight"));
		Frame();
		// Unity's overloaded == reports a destroyed object as null, so the kept reference compares
		// equal to null after the Frame.
		Assert.True(panel == null);
		Assert.True(dice.isEnabled);
		Assert.Equal(game.squares[face].transform.position, game.pieces[0].transform.position);

		face = Roll(dice);
		Assert.Equal(game.squares[face].transform.position, game.pieces[1].transform.position);
		UIHost.Click(GameObject.Find("ButtonWrong"));
		// A wrong answer sends the second piece back to squares[0].
		Assert.Equal(game.squares[0].transform.position, game.pieces[1].transform.position);

		UIHost.Click(board.transform.Find("ButtonQuit").gameObject);
		Frame();
		Assert.True(board == null);
		Assert.True(book.nextButtonSprite.activeSelf);
	}

	// Throws the die; once it has settled (3 s), the current piece moves by its face.
	int Roll(UIButton dice)
	{
		Click(dice);
		Assert.False(dice.isEnabled);
		Assert.Equal("dice", LastPlayed);
		// Just past the die's 3 s settle; any earlier and the piece has not moved yet.
		Wait(3.1f);
		return Dice.AsInt("d6");
	}

	[Theory]
	[InlineData(typeof(QuestionPanelScript_01), 1, "0402_pic_01", "I want fish.")]
	[InlineData(typeof(QuestionPanelScript_02), 2, "0902_pic_02", "This is my mom.")]
	[InlineData(typeof(QuestionPanelScript_03), 3, "1402_pic_03", "I see a worm.")]
	[InlineData(typeof(QuestionPanelScript_04), 4, "1902_pic_04", "Can you ride a bike? / Yes, I can.")]
	[InlineData(typeof(QuestionPanelScript_05), 5, "2402_pic_05", "It’s cloudy.")]
	[InlineData(typeof(QuestionPanelScript_06), 6, "2902_pic_06", "It’s a small shirt.")]
	[InlineData(typeof(QuestionPanelScript_07), 7, "3402_pic_07", "What’s that?\nIt’s a slide.")]
	[InlineData(typeof(QuestionPanelScript_08), 10, "3902_pic_10", "Where’s the lion? / It’s on the rock.")]
	public void BoardQuestions_PictureQuestionClipAndSpokenAnswer(Type type, int number, string picture, string answer)
	{
		Add<BoardGameController>(Make("GameController"));
		GameObject root = Make("QuestionPanel");
		Add<AudioSource>(root);
		MonoBehaviour panel = (MonoBehaviour)root.AddComponent(type);
		UISprite image = Add<UISprite>(Make("Image", root));
		UILabel label = Add<UILabel>(Make("Answer", root));
		// Set writes fields by name because the panel type is only known at run time; the clip
		// field is two-digit, e.g. 1 gives answerAudio_01 and 10 gives answerAudio_10.
		Set(panel, "questionImage", image);
		Set(panel, "answerLabel", label);
		Set(panel, "questionAudio", Clip("question"));
		Set(panel, string.Format("answerAudio_{0:00}", number), Clip("answer"));
		UIButton speak = Button("ButtonSpeak", root, panel, "OnButtonSpeak");

		// The eighth class is started with 10, matching its 3902_pic_10 picture.
		root.SendMessage("OnStart", number);
		Frame();
		Wait(0.1f);
		Assert.Equal("question", LastPlayed);
		Assert.Equal(picture, image.spriteName);
		Assert.Equal(answer, label.text);
		// The answer text is set at once but hidden until the speak button, and then shows within
		// one second.
		Assert.False(label.enabled);

		Click(speak);
		Assert.Equal("answer", LastPlayed);
		Wait(1f);
		Assert.True(label.enabled);
	}
}
